/*
 * Shared name constants for the two optional components, usable wherever compile-time constants
 * are required.
 */
namespace ProjectConstants
{
    public static class FeatureConstants
    {
        public static class PdfArchitect
        {
            public const string Name = "PdfArchitect";
        }

        public static class Images2PDF
        {
            public const string Name = "Images2PDF";
        }
    }
}
