// Stand-in for taldario.Banners: loads the vendor's banners for a language. The banner service is not part of the
// stand-in, so it has no banners and a slot stays empty.
using System.Collections.Generic;
using System.Threading.Tasks;

namespace taldario.Banners
{
    public interface IBannerManager
    {
        void LoadBanners();

        Task<InlineBanner> GetRandomBanner(string slot, IDictionary<string, string> parameters);
    }

    public class BannerManager : IBannerManager
    {
        public BannerManager(string languageIso2)
        {
            LanguageIso2 = languageIso2;
        }

        public string LanguageIso2 { get; }

        public void LoadBanners()
        {
        }

        public Task<InlineBanner> GetRandomBanner(string slot, IDictionary<string, string> parameters)
        {
            return Task.FromResult<InlineBanner>(null);
        }
    }
}
