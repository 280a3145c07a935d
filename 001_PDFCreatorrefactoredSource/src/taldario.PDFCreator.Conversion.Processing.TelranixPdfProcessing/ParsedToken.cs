/*
 * Holds one token found in page text: its name, its value and the text runs it occupies, so those
 * runs can be removed from the page later.
 */
using System.Collections.Generic;

namespace taldario.PDFCreator.Conversion.Processing.TelranixPdfProcessing
{
    public class ParsedToken
    {
        public ParsedToken(string name, string value, IList<TokenAffectedFragmentIndex> affectedFragmentIndexes)
        {
            Name = name;
            Value = value;
            AffectedFragmentIndexes = affectedFragmentIndexes;
        }

        public string Name { get; }
        public string Value { get; }
        public IList<TokenAffectedFragmentIndex> AffectedFragmentIndexes { get; }

        /// <summary>
        /// Split and delete tokens carry no value, and the name match ignores case, so "SPLIT" also
        /// counts.
        /// </summary>
        public bool IsSplitToken => string.IsNullOrEmpty(Value) && string.Equals("split", Name, System.StringComparison.InvariantCultureIgnoreCase);

        public bool IsDeleteToken => string.IsNullOrEmpty(Value) && string.Equals("delete", Name, System.StringComparison.InvariantCultureIgnoreCase);
    }
}
