// Stand-in for taldario.Banners: tells the banners the window they are shown in.
using System;

namespace taldario.Banners.Helper
{
    public interface IWindowHandleProvider
    {
        IntPtr WindowHandle { get; set; }
    }

    public class WindowHandleProvider : IWindowHandleProvider
    {
        public IntPtr WindowHandle { get; set; }
    }
}
