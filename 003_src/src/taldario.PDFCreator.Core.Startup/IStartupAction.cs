/*
 * Contract for work run after every startup condition has passed and before the shell is created.
 */
namespace taldario.PDFCreator.Core.Startup
{
    public interface IStartupAction
    {
        void Execute();
    }
}
