using System;
using System.IO;
using System.Linq;
using System.Text;

using ICSharpCode.SharpZipLib.Core;
using ICSharpCode.SharpZipLib.Zip;

namespace Telnelin.Compress
{
    /// <summary>
    /// The sharp zip.
    /// </summary>
    public static class SharpZip
    {
        /// <summary>
        /// The compress data.
        /// </summary>
        /// <param name="data">
        /// The data.
        /// </param>
        /// <returns>
        /// The System.Byte[].
        /// </returns>
        public static byte[] CompressData(string data)
        {
            return CompressData(data, string.Empty);
        }

        /// <summary>
        /// The compress data.
        /// </summary>
        /// <param name="data">
        /// The data.
        /// </param>
        /// <param name="name">
        /// The name.
        /// </param>
        /// <returns>
        /// The System.Byte[].
        /// </returns>
        public static byte[] CompressData(string data, string name)
        {
            return CompressData(data, name, null);
        }

        /// <summary>
        /// The compress data.
        /// </summary>
        /// <param name="data">
        /// The data.
        /// </param>
        /// <param name="name">
        /// The name.
        /// </param>
        /// <param name="pwd">
        /// The pwd.
        /// </param>
        /// <returns>
        /// The System.Byte[].
        /// </returns>
        public static byte[] CompressData(string data, string name, string pwd)
        {
            byte[] contentBytes = Encoding.UTF8.GetBytes(data);
            using (MemoryStream fs = new MemoryStream())
            {
                using (var stream = new ZipOutputStream(fs))
                {
                    // Zip64 is turned off so the archive stays readable by tools without Zip64
                    // support; an entry over 4 GB would then fail to write.
                    stream.UseZip64 = UseZip64.Off;
                    // A null password leaves the entry unencrypted.
                    stream.Password = pwd;
                    // With the default overloads the entry name is the empty string.
                    var zipEntry = new ZipEntry(name);
                    stream.PutNextEntry(zipEntry);
                    stream.Write(contentBytes, 0, contentBytes.Length);
                    // The stream is closed before ToArray, so the entry and central directory are
                    // written out first; closing also closes fs, yet ToArray still works on a
                    // closed MemoryStream.
                    stream.IsStreamOwner = true;
                    stream.Finish();
                    stream.Close();
                    return fs.ToArray();
                }
            }
        }

        public static string DecompressData(byte[] data, string pwd, int index, int count)
        {
            byte[] newData = new byte[count];
            // Only count bytes starting at index are copied, so a zip embedded in a larger buffer
            // can be read; index plus count beyond the array length throws.
            Buffer.BlockCopy(data, index, newData, 0, count);
            return DecompressData(newData, pwd);
        }

        /// <summary>
        /// The decompress data.
        /// </summary>
        /// <param name="data">
        /// The data.
        /// </param>
        /// <returns>
        /// The System.String.
        /// </returns>
        public static string DecompressData(byte[] data)
        {
            return DecompressData(data, null);
        }

        /// <summary>
        /// The decompress data.
        /// </summary>
        /// <param name="data">
        /// The data.
        /// </param>
        /// <returns>
        /// The System.String.
        /// </returns>
        public static string DecompressData(byte[] data, string pwd)
        {
            string entryName;
            return DecompressData(data, pwd, out entryName);
        }

        /// <summary>
        /// The decompress data.
        /// </summary>
        /// <param name="data">
        /// The data.
        /// </param>
        /// <param name="pwd">
        /// The pwd.
        /// </param>
        /// <param name="entryName">
        /// The entry name.
        /// </param>
        /// <returns>
        /// The System.String.
        /// </returns>
        public static string DecompressData(byte[] data, string pwd, out string entryName)
        {
            using (MemoryStream ms = new MemoryStream(data))
            {
                using (var zs = new ZipInputStream(ms))
                {
                    zs.Password = pwd;
                    // Only the first entry is read; any further entries are ignored. On empty or
                    // non-zip data GetNextEntry can return null, and the next line then throws.
                    var zipEntry = zs.GetNextEntry();
                    entryName = zipEntry.Name;
                    using (var sw = new StreamReader(zs, Encoding.UTF8))
                    {
                        return sw.ReadToEnd();
                    }
                }
            }
        }

        public static void CompressFolder(string outPathname, string folderName)
        {
            CompressFolder(outPathname, null, folderName);
        }

        public static void CompressFolder(string outPathname, string password, string folderName)
        {
            using (FileStream fsOut = File.Create(outPathname))
            {
                using (var zipStream = new ZipOutputStream(fsOut))
                {
                    zipStream.SetLevel(3); //0-9, 9 being the highest compression

                    zipStream.Password = password;

                    // The offset skips the root folder and its separator, so entry paths are
                    // relative. With folder "C:\\data" it is 8, and "C:\\data\\a.txt" becomes
                    // "a.txt".
                    int folderOffset = folderName.Length + (folderName.EndsWith("\\") ? 0 : 1);
                    CompressFolder(folderName, zipStream, folderOffset);
                }
            }
        }

        private static void CompressFolder(string path, ZipOutputStream zipStream, int folderOffset)
        {
            // Files are written before subfolders, and the recursion goes depth first with no
            // cycle check.
            string[] files = Directory.GetFiles(path);

            foreach (string filename in files)
            {
                FileInfo fi = new FileInfo(filename);
                // CleanName turns backslashes into forward slashes and drops any leading drive or
                // slash, as zip entry names require.
                string entryName = ZipEntry.CleanName(filename.Substring(folderOffset));
                ZipEntry newEntry = new ZipEntry(entryName);
                newEntry.DateTime = fi.LastWriteTime;
                // Setting Size up front lets the entry header carry the real length instead of a
                // trailing descriptor.
                newEntry.Size = fi.Length;

                zipStream.PutNextEntry(newEntry);

                var buffer = new byte[4096];
                using (FileStream fsInput = File.OpenRead(filename))
                {
                    StreamUtils.Copy(fsInput, zipStream, buffer);
                }
                zipStream.CloseEntry();
            }

            string[] dirs = Directory.GetDirectories(path);
            foreach (string folder in dirs)
            {
                CompressFolder(folder, zipStream, folderOffset);
            }
        }
    }
}
