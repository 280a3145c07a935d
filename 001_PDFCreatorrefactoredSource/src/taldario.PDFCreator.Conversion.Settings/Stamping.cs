/*
 * Text stamp settings: off by default; red Arial at size 48, optionally drawn as an outline of
 * width 2.
 */
using System.Drawing;

namespace taldario.PDFCreator.Conversion.Settings
{
    public class Stamping
    {
        public bool Enabled { get; set; }
        public string StampText { get; set; } = "";
        public string FontName { get; set; } = "Arial";
        public float FontSize { get; set; } = 48;
        public Color Color { get; set; } = Color.Red;
        public bool FontAsOutline { get; set; }
        public float FontOutlineWidth { get; set; } = 2;
    }
}
