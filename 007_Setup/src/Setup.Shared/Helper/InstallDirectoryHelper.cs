/*
 * Prepares and checks the install folder chosen in the setup. EnsurePDFCreatorFolder appends the
 * edition's folder name unless the path already ends in it. CheckAccess probes write permission by
 * creating and deleting a temporary file.
 */
using System;
using System.IO;
using SystemInterface.IO;

namespace taldario.PDFCreator.Setup.Shared.Helper
{
    public interface IInstallDirectoryHelper
    {
        string EnsurePDFCreatorFolder(string path);
        bool CheckAccess(string path);
    }

    public class InstallDirectoryHelper : IInstallDirectoryHelper
    {
        private readonly IEditionProperties _editionProperties;

        public InstallDirectoryHelper(IEditionProperties editionProperties)
        {
            _editionProperties = editionProperties;
        }

        /// <summary>A folder picked by the user gets the program's own folder inside it.</summary>
        public string EnsurePDFCreatorFolder(string path)
        {
            if (string.IsNullOrWhiteSpace(path))
                return path;

            var folderName = _editionProperties.InstallFolderName;
            // Trailing separators are trimmed before the last segment is compared, without regard
            // to case. With a folder name of Prog, "C:\Tools\prog\" is returned unchanged and
            // "C:\Tools" becomes "C:\Tools\Prog". Parent folders are not checked.
            return string.Equals(Path.GetFileName(path.TrimEnd('\\', '/')), folderName, StringComparison.OrdinalIgnoreCase)
                ? path
                : PathSafe.Combine(path, folderName);
        }

        /// <summary>Writes a file into the nearest existing folder of the path.</summary>
        public bool CheckAccess(string path)
        {
            try
            {
                var folder = path;
                // Walks up to the nearest existing ancestor because the target folder may not
                // exist yet. For example, C:\Tools\New\Prog is probed in C:\Tools when only
                // C:\Tools exists.
                while (folder != null && !Directory.Exists(folder))
                    folder = Path.GetDirectoryName(folder);

                // If no ancestor exists, folder is null here and Path.Combine throws. The catch
                // turns that into false, as it does for any denied write or delete.
                var testFile = Path.Combine(folder, Path.GetRandomFileName());
                File.WriteAllText(testFile, "");
                File.Delete(testFile);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
