/*
 * Reads the operating system's version data through the Windows GetVersionExW call, behind an
 * interface so another implementation can be supplied. The struct mirrors the native Unicode
 * layout so the API can fill it in place.
 */
using System.Runtime.InteropServices;

namespace taldario.PDFCreator.Setup.Shared.Utilities.WindowsApi
{
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct OSVERSIONINFOEX
    {
        public int dwOSVersionInfoSize;
        public int dwMajorVersion;
        public int dwMinorVersion;
        public int dwBuildNumber;
        public int dwPlatformId;
        /// <summary>
        /// The service pack text is held inline as a fixed 128-character buffer, matching the
        /// native struct.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
        public string szCSDVersion;
        public short wServicePackMajor;
        public short wServicePackMinor;
        public short wSuiteMask;
        public byte wProductType;
        public byte wReserved;
    }

    public interface IKernel32Wrapper
    {
        OSVERSIONINFOEX GetVersionEx();
    }

    public class Kernel32Wrapper : IKernel32Wrapper
    {
        [DllImport("kernel32.dll", CharSet = CharSet.Unicode, EntryPoint = "GetVersionExW")]
        private static extern bool GetVersionExNative(ref OSVERSIONINFOEX versionInfo);

        public OSVERSIONINFOEX GetVersionEx()
        {
            // The native call reads this size field to tell which struct layout it was given, so
            // it must be set before the call.
            var versionInfo = new OSVERSIONINFOEX { dwOSVersionInfoSize = Marshal.SizeOf<OSVERSIONINFOEX>() };
            GetVersionExNative(ref versionInfo);
            return versionInfo;
        }
    }
}
