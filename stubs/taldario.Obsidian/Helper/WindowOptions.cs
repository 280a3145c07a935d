// Stand-in for taldario.Obsidian (MVVM library): how the window that shows an interaction looks.
using System.Windows;

namespace taldario.Obsidian.Helper
{
    public class WindowOptions
    {
        public ResizeMode ResizeMode { get; set; } = ResizeMode.CanResize;
    }
}
