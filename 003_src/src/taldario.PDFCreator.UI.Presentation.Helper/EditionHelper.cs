/*
 * Holds an edition and whether it is licensed; both are set once in the constructor and are
 * read-only afterwards.
 */
namespace taldario.PDFCreator.UI.Presentation.Helper
{
    public class EditionHelper
    {
        public EditionHelper(Edition edition, bool isLicensedEdition)
        {
            Edition = edition;
            IsLicensedEdition = isLicensedEdition;
        }

        public Edition Edition { get; }

        public bool IsLicensedEdition { get; }
    }
}
