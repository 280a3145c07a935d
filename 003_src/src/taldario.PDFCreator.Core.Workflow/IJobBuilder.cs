/*
 * Interface with no members; JobBuilderProfessional is declared as implementing it.
 */
namespace taldario.PDFCreator.Core.Workflow
{
    public interface IJobBuilder
    {
    }
}
