/*
 * Contract for a startup check; a failed result stops the program from starting.
 */
namespace taldario.PDFCreator.Core.Startup
{
    public interface IStartupCondition
    {
        StartupConditionResult Check();
    }
}
