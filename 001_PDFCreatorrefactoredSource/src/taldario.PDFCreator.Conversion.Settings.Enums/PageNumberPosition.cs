/*
 * Six page number placements: top or bottom, each at left, center or right.
 */
namespace taldario.PDFCreator.Conversion.Settings.Enums
{
    public enum PageNumberPosition
    {
        BottomCenter,
        BottomLeft,
        BottomRight,
        TopCenter,
        TopLeft,
        TopRight
    }
}
