/*
 * Lists the setup's languages, picks one for a requested code and builds the matching translation
 * source. Languages come from the .po files in the Languages folder next to the setup, with
 * English always added first. TranslationUpdater.UpdateTranslationSource takes the source that
 * BuildTranslationSource returns.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Translatable;

namespace taldario.PDFCreator.Setup.Shared.Translations
{
    public class Language
    {
        public Language(string iso2, string commonName)
        {
            Iso2 = iso2;
            CommonName = commonName;
        }

        public string Iso2 { get; }
        public string CommonName { get; }
    }

    public interface ITranslationHelper
    {
        IEnumerable<Language> GetAvailableLanguages();
        Language FindBestLanguage(string iso2);
        ITranslationSource BuildTranslationSource(Language language);
    }

    /// <summary>English is built in, every other language is a gettext file Languages\[iso2].po beside the setup.</summary>
    public class TranslationHelper : ITranslationHelper
    {
        private static readonly string LanguageFolder = Path.Combine(AppContext.BaseDirectory, "Languages");

        private List<Language> _languages;

        public IEnumerable<Language> GetAvailableLanguages()
        {
            // The folder is scanned once per helper instance, so .po files added later are not
            // picked up.
            return _languages ??= FindLanguages();
        }

        private static List<Language> FindLanguages()
        {
            var files = Directory.Exists(LanguageFolder) ? Directory.GetFiles(LanguageFolder, "*.po") : new string[0];
            // English is prepended so it is always first, and an en.po file is dropped so English
            // is not listed twice.
            var isoCodes = files.Select(Path.GetFileNameWithoutExtension).Where(iso2 => iso2 != "en").Prepend("en");
            // CultureInfo.GetCultureInfo throws CultureNotFoundException for a file name that is
            // not a known culture, which fails the whole scan. de.po gives the native name
            // Deutsch.
            return isoCodes.Select(iso2 => new Language(iso2, CultureInfo.GetCultureInfo(iso2).NativeName)).ToList();
        }

        public Language FindBestLanguage(string iso2)
        {
            var languages = GetAvailableLanguages().ToList();
            // The code is matched without regard to case, and an unknown code such as xx falls
            // back to the first entry, English.
            return languages.FirstOrDefault(l => string.Equals(l.Iso2, iso2, StringComparison.OrdinalIgnoreCase)) ?? languages[0];
        }

        public ITranslationSource BuildTranslationSource(Language language)
        {
            // A null source for English means the built-in default texts are used.
            return language.Iso2 == "en" ? null : new PoTranslationSource(Path.Combine(LanguageFolder, language.Iso2 + ".po"));
        }
    }
}
