/*
 * Factory behind an interface, so callers depend only on IBannerManagerFactory; each call builds a
 * new BannerManager for the given two-letter language code.
 */
using taldario.Banners;

namespace taldario.PDFCreator.Setup.GUI.Banners
{
    public interface IBannerManagerFactory
    {
        IBannerManager BuildBannerManager(string languageIso2);
    }

    public class BannerManagerFactory : IBannerManagerFactory
    {
        public IBannerManager BuildBannerManager(string languageIso2) => new BannerManager(languageIso2);
    }
}
