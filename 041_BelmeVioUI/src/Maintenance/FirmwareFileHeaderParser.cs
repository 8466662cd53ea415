/*
 * Reads the metadata header from an .iad firmware file. GetFirmwareFileHeader first checks that
 * the file exists and has the right extension. It then reads the file, XORs every byte with 0xAA,
 * inflates the result as a zlib stream and copies the first bytes onto FirmwareFileHeader by
 * marshalling. Any rejected input writes a console message and returns null instead of throwing.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using Ionic.Zlib;

namespace BelmeVioUI.Maintenance
{
    /// <summary>
    /// This class is used to read the meta data from a firmware file.
    /// </summary>
    public class FirmwareFileHeaderParser
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FirmwareFileHeaderParser"/> class.
        /// </summary>
        public FirmwareFileHeaderParser()
        {
        }

        public FirmwareFileHeader? GetFirmwareFileHeader(string filePath)
        {
            if (!File.Exists(filePath))
            {
                Console.WriteLine("The given help file path doesn't exist!");
                return null;
            }

            // The extension is lower-cased before the check, so "FW.IAD" passes as well as
            // "fw.iad".
            if (Path.GetExtension(filePath).ToLower() != ".iad")
            {
                Console.WriteLine("The given help file doesn't have the expected extension '.iad'");
                return null;
            }

            var decodedData = DecodeFileData(filePath);
            var unzipedData = UnzipFileData(decodedData);

            // 1024 is the marshalled size of FirmwareFileHeader: its fixed fields sum to
            // 4+4+256+32+4+4+16+4+256+4+4+256+4+4+4+168 = 1024. A shorter buffer would make
            // PtrToStructure read past the array.
            if (unzipedData.Length < 1024)
            {
                Console.WriteLine("The firmware file has an unexpected format.");
                return null;
            }

            // Only the first 1024 bytes are mapped; any data after the header is ignored here.
            return ByteArrayToStructure<FirmwareFileHeader>(unzipedData);
        }

        private static T ByteArrayToStructure<T>(byte[] bytes) where T : struct
        {
            // The array is pinned so the garbage collector cannot move it while PtrToStructure
            // reads from its raw address.
            GCHandle gch = GCHandle.Alloc(bytes, GCHandleType.Pinned);
            try
            {
                return (T)Marshal.PtrToStructure(gch.AddrOfPinnedObject(), typeof(T));
            }
            finally
            {
                gch.Free();
            }
        }

        private byte[] DecodeFileData(string filePath)
        {
            byte[] fileBytes = File.ReadAllBytes(filePath);
            // XOR with the same mask undoes itself, so each byte is restored in place in the array
            // that was read.
            for (int i = 0; i < fileBytes.Length; i++)
                fileBytes[i] = (byte)(fileBytes[i] ^ 0XAA);

            return fileBytes; ;
        }

        private byte[] UnzipFileData(byte[] data)
        {
            using (MemoryStream output = new MemoryStream())
            {
                using (MemoryStream destMS = new MemoryStream(data))
                {
                    using (ZlibStream decompress =
                        new ZlibStream(destMS, CompressionMode.Decompress))
                    {
                        byte[] buffer = new byte[4096];
                        int byteCount;

                        // Reads in 4096-byte chunks until Read returns 0, so output of any length
                        // is collected.
                        while ((byteCount = decompress.Read(buffer, 0, buffer.Length)) > 0)
                            output.Write(buffer, 0, byteCount);
                    }
                    return output.ToArray();
                }
            }
        }
    }
}
