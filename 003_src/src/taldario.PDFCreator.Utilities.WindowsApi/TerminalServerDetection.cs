/*
 * Answers the two environment questions through Kernel32Wrapper. IsTerminalServer tests the suite
 * mask returned by GetVersionEx. IsWindowsEnterpriseMultiSession compares the product type for the
 * running major and minor version against PRODUCT_SERVERRDSH.
 */
using System;

namespace taldario.PDFCreator.Utilities.WindowsApi
{
    public class TerminalServerDetection : ITerminalServerDetection
    {
        private readonly Kernel32Wrapper _kernel32;

        public TerminalServerDetection(Kernel32Wrapper kernel32)
        {
            _kernel32 = kernel32;
        }

        /// <summary>
        ///     Terminal Services run in application server mode: the terminal suite is there, without the single-user restriction.
        /// </summary>
        public bool IsTerminalServer()
        {
            // For example, a mask of 0x0010 gives true, while 0x0110 gives false because the
            // single-user bit is also set, and 0x0000 gives false.
            var suiteMask = _kernel32.GetVersionInfo().SuiteMask;
            return (suiteMask & Kernel32Wrapper.VER_SUITE_TERMINAL) != 0
                   && (suiteMask & Kernel32Wrapper.VER_SUITE_SINGLEUSERTS) == 0;
        }

        public bool IsWindowsEnterpriseMultiSession()
        {
            // Environment.OSVersion supplies the major and minor numbers that GetProductInfo
            // needs.
            var version = Environment.OSVersion.Version;
            return _kernel32.GetProductType(version.Major, version.Minor) == Kernel32Wrapper.PRODUCT_SERVERRDSH;
        }
    }
}
