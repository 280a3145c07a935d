/*
 * Copies registry policy values onto the public writable properties of a settings object, matching
 * each value name to a property name.
 */
using System;
using Microsoft.Win32;

namespace taldario.PDFCreator.Core.SettingsManagement.GPO
{
    /// <summary>
    ///     Reads the group policies below Software\Policies\{path}, machine policies taking precedence over user policies,
    ///     into the properties of the same name.
    /// </summary>
    public class GpoReader<T>
    {
        private readonly string _policyPath;

        public GpoReader(string path)
        {
            _policyPath = @"Software\Policies\" + path;
        }

        public T ReadGpoSettings(T settings)
        {
            // The user hive is read first and the machine hive second: a value found in both is
            // set twice, and the machine value, written last, stays.
            foreach (var hive in new[] { Registry.CurrentUser, Registry.LocalMachine })
            {
                using (var key = hive.OpenSubKey(_policyPath))
                {
                    // A hive without the policy key is skipped, so when neither hive has it the
                    // object comes back unchanged.
                    if (key == null)
                        continue;

                    foreach (var property in typeof(T).GetProperties())
                    {
                        var value = key.GetValue(property.Name);
                        // Absent values and read-only properties are left alone.
                        // Convert.ChangeType turns, for example, a DWORD of 1 into true for a bool
                        // property, and it throws when no conversion exists.
                        if (value != null && property.CanWrite)
                            property.SetValue(settings, Convert.ChangeType(value, property.PropertyType));
                    }
                }
            }

            return settings;
        }
    }
}
