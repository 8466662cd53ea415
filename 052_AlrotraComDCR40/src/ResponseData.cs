/*
 * Converts a device response to a compact binary form and back, for example to pass it between
 * processes or store it. The read order in Deserialize must mirror the write order in Serialize
 * field by field: two int32s, a string, two more int32s, then an int32 byte count followed by that
 * many raw bytes.
 */
using System;
using System.IO;
using Wrapper.CodeUtil2.Def;

namespace Alrotra.Com.DCR40
{
    public class ResponseData
    {
        /// <summary>
        ///     Properties of the response data. It specifies the type of received data from the device.
        /// </summary>
        public ResponseSource ResponseSource { get; set; }

        public DataType DataType { get; set; }
        public String Data { get; set; }
        public int Progress { get; set; }

        public FileDownloadStatus FileDownloadStatus { get; set; }

        public Byte[] RawData { get; set; }

        /// <summary>
        /// Wraps the array in a MemoryStream and uses the stream overload, so both overloads share
        /// one format.
        /// </summary>
        public static ResponseData Deserialize(byte[] data)
        {
            ResponseData responseData = null;
            using (var stream = new MemoryStream(data))
            {
                responseData = Deserialize(stream);
            }
            return responseData;
        }

        public static ResponseData Deserialize(Stream stream)
        {
            var responseData = new ResponseData();

            // Disposing the reader also closes the caller's stream, so the stream cannot be reused
            // after this call.
            using (var reader = new BinaryReader(stream))
            {
                responseData.ResponseSource = (ResponseSource) reader.ReadInt32();
                responseData.DataType = (DataType) reader.ReadInt32();
                responseData.Data = reader.ReadString();
                responseData.Progress = reader.ReadInt32();
                responseData.FileDownloadStatus = (FileDownloadStatus) reader.ReadInt32();
                var length = reader.ReadInt32();
                // A zero count leaves RawData null, so an empty array written by Serialize comes
                // back as null.
                if (length > 0)
                {
                    // If the stream ends early, ReadBytes returns fewer bytes than length rather
                    // than throwing.
                    responseData.RawData = reader.ReadBytes(length);
                }
            }
            return responseData;
        }

        public byte[] Serialize()
        {
            byte[] data = null;
            using (var stream = new MemoryStream())
            {
                using (var writer = new BinaryWriter(stream))
                {
                    writer.Write((int) ResponseSource);
                    writer.Write((int) DataType);

                    // BinaryWriter.Write(string) throws on null, so null is written as an empty
                    // string and reads back as "".
                    if (String.IsNullOrEmpty(Data))
                    {
                        writer.Write(String.Empty);
                    }
                    else
                    {
                        writer.Write(Data);
                    }

                    writer.Write(Progress);
                    writer.Write((int) FileDownloadStatus);

                    if (RawData == null)
                    {
                        writer.Write(0);
                    }
                    else
                    {
                        writer.Write(RawData.Length);
                        writer.Write(RawData);
                    }
                }
                // MemoryStream.ToArray still works after the writer has closed the stream, which
                // is why it can run after the inner using block.
                data = stream.ToArray();
            }
            return data;
        }
    }
}
