/*
 * Page number settings: off by default, and black Arial at size 10 in the bottom center when
 * enabled.
 */
using System.Drawing;
using taldario.PDFCreator.Conversion.Settings.Enums;

namespace taldario.PDFCreator.Conversion.Settings
{
    public class PageNumbers
    {
        public bool Enabled { get; set; }
        public string FontName { get; set; } = "Arial";
        public float FontSize { get; set; } = 10;
        public Color Color { get; set; } = Color.Black;
        public PageNumberPosition Position { get; set; } = PageNumberPosition.BottomCenter;
    }
}
