/*
 * Holds a region name constant whose value matches its own identifier.
 */
namespace taldario.PDFCreator.UI.Presentation
{
    public static class PrintJobRegionNames
    {
        public const string PrintJobViewBannerRegion = "PrintJobViewBannerRegion";
    }
}
