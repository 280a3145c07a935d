/*
 * Immutable holder for three strings set by the constructor: a file URL, a section name and a
 * downloads URL; it has no logic.
 */
namespace taldario.PDFCreator.Utilities.Update
{
    public class UpdateInformationProvider
    {
        public UpdateInformationProvider(string fileUrl, string sectionName, string downloadsUrl)
        {
            FileUrl = fileUrl;
            SectionName = sectionName;
            DownloadsUrl = downloadsUrl;
        }

        public string FileUrl { get; }

        public string SectionName { get; }

        public string DownloadsUrl { get; }
    }
}
