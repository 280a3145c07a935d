/*
 * Declares no members and implements the empty IJobBuilder interface.
 */
namespace taldario.PDFCreator.Core.Workflow
{
    public class JobBuilderProfessional : IJobBuilder
    {
    }
}
