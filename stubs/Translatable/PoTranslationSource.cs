// Stand-in for the Translatable library: reads the translations of a gettext .po file (one-line msgctxt/msgid/msgstr entries).
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;

namespace Translatable
{
    public class PoTranslationSource : ITranslationSource
    {
        private readonly Dictionary<(string, string), string> _translations = new Dictionary<(string, string), string>();

        public PoTranslationSource(string poFile)
        {
            string context = "", id = null;
            foreach (var line in File.ReadLines(poFile))
            {
                var match = Regex.Match(line, "^(msgctxt|msgid|msgstr) \"(.*)\"$");
                if (!match.Success)
                    continue;
                var text = Regex.Unescape(match.Groups[2].Value);
                switch (match.Groups[1].Value)
                {
                    case "msgctxt": context = text; break;
                    case "msgid": id = text; break;
                    default:
                        if (id != null && text != "")
                            _translations[(context, id)] = text;
                        context = "";
                        id = null;
                        break;
                }
            }
        }

        public string GetTranslation(string translationKey, string context)
        {
            return _translations.TryGetValue((context ?? "", translationKey), out var text) ? text : translationKey;
        }
    }
}
