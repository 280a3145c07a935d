// Stand-in for the SystemWrapper library (SystemInterface): path helpers that do not throw on long paths.
using System.IO;

namespace SystemInterface.IO
{
    public static class PathSafe
    {
        public static string GetFileNameWithoutExtension(string path) => Path.GetFileNameWithoutExtension(path);

        public static string GetExtension(string path) => Path.GetExtension(path);

        public static string GetDirectoryName(string path) => Path.GetDirectoryName(path);

        public static string Combine(string path1, string path2) => Path.Combine(path1, path2);
    }
}
