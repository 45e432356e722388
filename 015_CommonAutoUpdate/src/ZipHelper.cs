/*
 * Extracts every entry of a zip archive into a folder, creating folders as needed and overwriting
 * existing files.
 */
using System;
using System.IO;
using System.IO.Compression;

namespace CommonAutoUpdate
{
    /// <summary>
    /// 升级包解压辅助类
    /// </summary>
    public static class ZipHelper
    {
        /// <summary>
        /// 把zip升级包解压到指定目录,覆盖已有文件;条目不得落到目录之外
        /// </summary>
        /// <param name="zipFileName">zip文件全路径</param>
        /// <param name="targetDir">解压目录,不存在时创建</param>
        /// <returns>成功返回true</returns>
        public static bool UnPack(string zipFileName, string targetDir)
        {
            bool result = false;
            try
            {
                string baseFull = Path.GetFullPath(targetDir).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
                Directory.CreateDirectory(baseFull);
                using (ZipArchive archive = ZipFile.OpenRead(zipFileName))
                {
                    foreach (ZipArchiveEntry entry in archive.Entries)
                    {
                        string fullName = Path.GetFullPath(Path.Combine(baseFull, entry.FullName.Replace('\\', '/')));
                        // Any entry whose resolved path leaves the target folder stops the whole
                        // extraction.
                        if (!fullName.StartsWith(baseFull, StringComparison.OrdinalIgnoreCase))
                            throw new InvalidDataException("路径超出目录范围: " + entry.FullName);
                        // An empty Name marks a folder entry; only the folder is created.
                        if (entry.Name.Length == 0)
                        {
                            Directory.CreateDirectory(fullName);
                            continue;
                        }
                        Directory.CreateDirectory(Path.GetDirectoryName(fullName));
                        entry.ExtractToFile(fullName, true);
                    }
                }
                result = true;
            }
            catch (Exception ex)
            {
                // Errors go only to the console and the method returns false; files extracted
                // before the error stay on disk.
                Console.WriteLine("UnPack {0} Exception :{1}", zipFileName, ex.Message);
            }
            return result;
        }
    }
}
