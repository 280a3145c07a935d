/*
 * Small machine probes behind interfaces that fill the environment fields of the install-check
 * metric: OS version, domain membership, terminal-server mode, OS architecture and a random
 * install id. They also supply the blocked-environment rule. BlockedInEnvironmentHelper combines
 * the domain and terminal-server detectors instead of querying Windows itself.
 */
using System;
using System.Runtime.InteropServices;
using taldario.PDFCreator.Setup.Shared.Utilities.WindowsApi;

namespace taldario.PDFCreator.Setup.Shared.Interfaces
{
    public interface IMachineInfoHelper
    {
        string GetOsVersion();
    }

    public interface IDomainDetector
    {
        bool IsInDomain();
    }

    public interface ITerminalServerDetection
    {
        bool IsTerminalServer();
    }

    public interface IArchitectureHelper
    {
        string GetArchitecture();
    }

    public interface IInstallIdGenerator
    {
        string GenerateInstallId();
    }

    public interface IBlockedInEnvironmentHelper
    {
        bool IsBlockedInEnvironment(Edition edition);
    }

    public class MachineInfoHelper : IMachineInfoHelper
    {
        public string GetOsVersion() => Environment.OSVersion.VersionString;
    }

    public class DomainDetector : IDomainDetector
    {
        /// <summary>
        /// A local account reports the machine name as its domain, so any other domain name counts
        /// as domain membership. User domain CORP on machine PC01 gives true.
        /// </summary>
        public bool IsInDomain() => !string.Equals(Environment.UserDomainName, Environment.MachineName, StringComparison.OrdinalIgnoreCase);
    }

    public class TerminalServerDetection : ITerminalServerDetection
    {
        /// <summary>
        /// Windows OSVERSIONINFOEX values: product type 1 is a workstation, suite bit 0x10 marks
        /// Terminal Services and 0x100 a single-session Remote Desktop setup.
        /// </summary>
        private const int VER_NT_WORKSTATION = 1, VER_SUITE_TERMINAL = 0x10, VER_SUITE_SINGLEUSERTS = 0x100;
        private readonly IKernel32Wrapper _kernel32Wrapper;

        public TerminalServerDetection(IKernel32Wrapper kernel32Wrapper)
        {
            _kernel32Wrapper = kernel32Wrapper;
        }

        public bool IsTerminalServer()
        {
            var versionInfo = _kernel32Wrapper.GetVersionEx();
            // True only for a non-workstation system with Terminal Services and without the
            // single-session bit. On a server, wSuiteMask 0x010 gives true and 0x110 gives false.
            return versionInfo.wProductType != VER_NT_WORKSTATION
                   && (versionInfo.wSuiteMask & VER_SUITE_TERMINAL) != 0
                   && (versionInfo.wSuiteMask & VER_SUITE_SINGLEUSERTS) == 0;
        }
    }

    public class ArchitectureHelper : IArchitectureHelper
    {
        /// <summary>
        /// OSArchitecture describes the operating system rather than the process, so a 32-bit setup
        /// on 64-bit Windows still reports X64.
        /// </summary>
        public string GetArchitecture() => RuntimeInformation.OSArchitecture.ToString();
    }

    public class InstallIdGenerator : IInstallIdGenerator
    {
        /// <summary>
        /// A new GUID on every call, so each metric built gets a different id.
        /// </summary>
        public string GenerateInstallId() => Guid.NewGuid().ToString();
    }

    /// <summary>The Free edition is not meant for business environments (domains and terminal servers).</summary>
    public class BlockedInEnvironmentHelper : IBlockedInEnvironmentHelper
    {
        private readonly IDomainDetector _domainDetector;
        private readonly ITerminalServerDetection _terminalServerDetection;

        public BlockedInEnvironmentHelper(IDomainDetector domainDetector, ITerminalServerDetection terminalServerDetection)
        {
            _domainDetector = domainDetector;
            _terminalServerDetection = terminalServerDetection;
        }

        public bool IsBlockedInEnvironment(Edition edition)
        {
            // For any edition other than Free, the expression stops at the first comparison and
            // neither detector is called.
            return edition == Edition.Free && (_domainDetector.IsInDomain() || _terminalServerDetection.IsTerminalServer());
        }
    }
}
