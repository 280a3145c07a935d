/*
 * Immutable outcome of a startup condition. The private constructor means results come only from
 * the three factories. Success always carries exit code 0 and an empty message. Failures carry the
 * caller's exit code with either a message or an empty string, and an empty or null message tells
 * the entry point to show no message box.
 */
namespace taldario.PDFCreator.Core.Startup
{
    public class StartupConditionResult
    {
        private StartupConditionResult(bool isSuccessful, int exitCode, string message)
        {
            IsSuccessful = isSuccessful;
            ExitCode = exitCode;
            Message = message;
        }

        public bool IsSuccessful { get; }

        public int ExitCode { get; }

        /// <summary>
        ///     The message to show the user; empty when the condition has shown its own interaction.
        /// </summary>
        public string Message { get; }

        public static StartupConditionResult BuildSuccess()
        {
            return new StartupConditionResult(true, (int)Startup.ExitCode.Ok, "");
        }

        public static StartupConditionResult BuildErrorWithMessage(int exitCode, string message)
        {
            return new StartupConditionResult(false, exitCode, message);
        }

        public static StartupConditionResult BuildErrorWithoutMessage(int exitCode)
        {
            return new StartupConditionResult(false, exitCode, "");
        }
    }
}
