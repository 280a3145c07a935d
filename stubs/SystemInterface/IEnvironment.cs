// Stand-in for the SystemWrapper library (SystemInterface/SystemWrapper): the wrapper around System.Environment the program injects.
namespace SystemInterface
{
    public interface IEnvironment
    {
        void Exit(int exitCode);
    }
}

namespace SystemWrapper
{
    public class EnvironmentWrap : SystemInterface.IEnvironment
    {
        public void Exit(int exitCode) => System.Environment.Exit(exitCode);
    }
}
