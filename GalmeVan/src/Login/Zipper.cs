using System.IO;
using System.IO.Compression;

namespace GalmeVan.Login
{
    /// <summary>
    /// Unpacks the new version's archive that Uploader downloaded.
    /// </summary>
    public static class Zipper
    {
        /// <summary>
        /// Extracts every entry under strTargetDir and overwrites existing files.
        /// </summary>
        public static void UnZip(string strTargetDir, string strZipFile)
        {
            using (ZipArchive zip = ZipFile.OpenRead(strZipFile))
            {
                foreach (ZipArchiveEntry entry in zip.Entries)
                {
                    string strPath = Path.Combine(strTargetDir, entry.FullName);
                    // An entry with an empty Name is a directory entry.
                    if (string.IsNullOrEmpty(entry.Name))
                    {
                        Directory.CreateDirectory(strPath);
                        continue;
                    }
                    // Archives may omit directory entries, so the parent folder is created for
                    // each file.
                    Directory.CreateDirectory(Path.GetDirectoryName(strPath));
                    entry.ExtractToFile(strPath, true);
                }
            }
        }
    }
}
