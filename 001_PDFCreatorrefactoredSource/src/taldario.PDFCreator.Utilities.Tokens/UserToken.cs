using System.Collections.Generic;

namespace taldario.PDFCreator.Utilities.Tokens
{
    /// <summary>The [[[name:value]]] pairs a document carries; a later value replaces an earlier one of the same name.</summary>
    public class UserToken
    {
        private readonly Dictionary<string, string> _keyValuePairs = new Dictionary<string, string>();

        public IReadOnlyDictionary<string, string> KeyValuePairs => _keyValuePairs;

        public bool IsEmpty()
        {
            return _keyValuePairs.Count == 0;
        }

        public void AddKeyValuePair(string key, string value)
        {
            _keyValuePairs[key] = value;
        }

        public void Merge(UserToken userToken)
        {
            foreach (var keyValuePair in userToken._keyValuePairs)
                AddKeyValuePair(keyValuePair.Key, keyValuePair.Value);
        }
    }
}
