/*
 * Turns the setup's command-line arguments into a map from name to value, without regard to case,
 * once in the constructor. The three query methods then only look names up in that map.
 */
using System;
using System.Collections.Generic;

namespace taldario.PDFCreator.Setup.Shared
{
    /// <summary>Reads arguments of the form /Name or /Name=Value (also -Name), names without regard to case.</summary>
    public class CommandLineParser
    {
        private readonly Dictionary<string, string> _arguments = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public CommandLineParser(string[] args)
        {
            foreach (var arg in args)
            {
                // Split with a count of 2 keeps any further '=' in the value, so "/Dir=a=b" gives
                // name Dir and value a=b. TrimStart strips every leading slash or dash, so
                // "--Silent" becomes Silent.
                var parts = arg.TrimStart('/', '-').Split('=', 2);
                // A bare switch maps to null, and "/Name=" maps to an empty string. Both pass
                // HasArgument and fail HasArgumentWithValue. A repeated name keeps its last value.
                _arguments[parts[0]] = parts.Length > 1 ? parts[1].Trim('"') : null;
            }
        }

        public bool HasArgument(string name) => _arguments.ContainsKey(name);

        public bool HasArgumentWithValue(string name) => !string.IsNullOrEmpty(GetArgument(name));

        public string GetArgument(string name) => _arguments.TryGetValue(name, out var value) ? value : null;
    }
}
