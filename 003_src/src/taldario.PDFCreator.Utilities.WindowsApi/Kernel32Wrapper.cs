/*
 * Thin managed wrapper over two kernel32 calls that describe the running Windows. GetVersionEx
 * fills an OSVERSIONINFOEX structure, and GetProductInfo returns a product-type number. The
 * constants are two suite-mask flags and one product type, which TerminalServerDetection compares
 * against. The structure is marshalled by layout, so its fields must keep the native order and
 * sizes.
 */
using System.Runtime.InteropServices;

namespace taldario.PDFCreator.Utilities.WindowsApi
{
    public class Kernel32Wrapper
    {
        public const ushort VER_SUITE_TERMINAL = 0x0010;
        public const ushort VER_SUITE_SINGLEUSERTS = 0x0100;
        public const uint PRODUCT_SERVERRDSH = 0x000000AF;

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct OsVersionInfoEx
        {
            public int OSVersionInfoSize;
            public int MajorVersion;
            public int MinorVersion;
            public int BuildNumber;
            public int PlatformId;
            /// <summary>
            /// 128 UTF-16 characters stored inline, matching the native fixed-size array; the
            /// Unicode char set also selects the wide variant of GetVersionEx.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
            public string CSDVersion;
            public ushort ServicePackMajor;
            public ushort ServicePackMinor;
            public ushort SuiteMask;
            public byte ProductType;
            public byte Reserved;
        }

        [DllImport("kernel32.dll", CharSet = CharSet.Unicode)]
        private static extern bool GetVersionEx(ref OsVersionInfoEx versionInfo);

        [DllImport("kernel32.dll")]
        private static extern bool GetProductInfo(int osMajorVersion, int osMinorVersion, int spMajorVersion, int spMinorVersion, out uint productType);

        public OsVersionInfoEx GetVersionInfo()
        {
            // The size field must hold the structure's unmanaged size before the call, so
            // GetVersionEx knows it has the extended structure to fill.
            var versionInfo = new OsVersionInfoEx { OSVersionInfoSize = Marshal.SizeOf<OsVersionInfoEx>() };
            GetVersionEx(ref versionInfo);
            return versionInfo;
        }

        public uint GetProductType(int osMajorVersion, int osMinorVersion)
        {
            // Zeros are passed as the service-pack version, so only the given major and minor
            // versions are passed in.
            GetProductInfo(osMajorVersion, osMinorVersion, 0, 0, out var productType);
            return productType;
        }
    }
}
