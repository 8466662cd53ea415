/*
 * Writes window monitoring telegrams to a text file. Each telegram is wrapped in a WinMonWrapper
 * that records the UTC time of wrapping. Save turns each wrapper into one semicolon-separated line
 * through ToLine. A line holds the timestamp, the telegram ID and, when the ID and type match,
 * every ushort of the monitoring array. ToSystemImage parses a separate, hex-coded line layout
 * into a SystemImage.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Collections.Generic;
using System.Text;

namespace Telnelin.RS6045.Telegrams.Internal.Udp {

    public class WinMonWrapper : UdpTelegramType {
        public UdpTelegramType WinMon { get; private set; }
        public DateTime Timestamp { get; private set; }

        /// <summary>
        /// Timestamp is the UTC time at construction, and the wrapped telegram is kept by
        /// reference.
        /// </summary>
        public WinMonWrapper(UdpTelegramType udpWinMon) {
            this.Timestamp = DateTime.UtcNow;
            this.WinMon = udpWinMon;
        }
    }

    /// <summary>
    /// Tool class for saving window monitoring data.
    /// </summary>
    public static class WinMonTool {
        /// <summary>
        /// Loading is not supported; always returns an empty array.
        /// </summary>
        /// <param name="file">File path.</param>
        /// <returns>System Image.</returns>
        public static SystemImage[] Load(string file) {
            List<SystemImage> systemImages = new List<SystemImage>();

            return systemImages.ToArray();
        }

        /// <summary>
        /// Saves window monitoring data as semicolon separated lines.
        /// </summary>
        /// <param name="file">File path.</param>
        /// <param name="append">Append flag.</param>
        /// <param name="winMonData">Win Mon data to save.</param>
        public static void Save(string file, bool append, System.Collections.Generic.IEnumerable<WinMonWrapper> winMonData) {
            // The append flag chooses between adding to the file and overwriting it, and UTF-8 is
            // used either way.
            using (StreamWriter writer = new StreamWriter(file, append, Encoding.UTF8)) {
                foreach (WinMonWrapper systemImage in winMonData) {
                    string[] line = ToLine(systemImage);
                    writer.WriteLine(string.Join(";", line));
                }
                writer.Close();
            }
        }

        private static string[] ToLine(WinMonWrapper winMon) {
            System.Collections.Generic.List<string> line = new List<string>();

            // Invariant culture keeps the timestamp text independent of the machine locale,
            // matching the DateTime.Parse call in ToSystemImage.
            line.Add(winMon.Timestamp.ToString(CultureInfo.InvariantCulture));
            line.Add(winMon.WinMon.ID.ToString());

            // The type is checked both by ID and by cast because UdpWinMonEx and UdpWinMon derive
            // separately from UdpTelegramType. An Ex telegram writes 2 + 207 = 209 fields. Any
            // other ID, or a type that does not match, leaves only the timestamp and the ID.
            if (winMon.WinMon.ID == 23 && (winMon.WinMon as UdpWinMonEx) != null) {
                // Only the inherited 207-element Data is written, so Reserved1, Reference,
                // Reserved2 and Offset are left out.
                foreach (ushort d in (winMon.WinMon as UdpWinMonEx).WindowMonitoring.Data)
                    line.Add(d.ToString());
            } else if (winMon.WinMon.ID == 24 && (winMon.WinMon as UdpWinMon) != null) {
                foreach (ushort d in (winMon.WinMon as UdpWinMon).WindowMonitoring.Data)
                    line.Add(d.ToString());
            }

            return line.ToArray();
        }

        /// <summary>
        /// Reads fields in a fixed order with i as the cursor: the timestamp, a hex ScanNo and a
        /// hex type id. For type id 1 it then reads an OperationMode and 18 state bytes. After that
        /// come hex Start, Stop and Resolution, and then three hex values per beam.
        /// </summary>
        private static SystemImage ToSystemImage(string[] line) {
            SystemImage systemImage = new SystemImage();
            systemImage.ExtStateImage = new UdpExtStateImageType1();

            int i = 0;

            systemImage.Timestamp = DateTime.Parse(line[i++], CultureInfo.InvariantCulture);

            systemImage.ExtStateImage.ScanNo = Convert.ToUInt32(line[i++], 16);

            byte typeId = Convert.ToByte(line[i++], 16);

            // Other type ids skip the state block, so the beam description starts right after the
            // type id; with type id 1 and two beams the line needs 3 + 19 + 3 + 2 × 3 = 31 fields.
            if (typeId == 1) {
                UdpStateImageType1 udpStateImage = systemImage.ExtStateImage;
                udpStateImage.StateImage1 = new StateImageType1();
                udpStateImage.StateImage1._Bits = new byte[18];
                udpStateImage.StateImage1.TypeID = typeId;
                udpStateImage.StateImage1.OperationMode = Convert.ToByte(line[i++], 16);

                for (int j = 0; j < udpStateImage.StateImage1._Bits.Length; j++) {
                    udpStateImage.StateImage1._Bits[j] = Convert.ToByte(line[i++], 16);
                }
            }

            systemImage.ExtStateImage.BeamDescription = new BeamDescription();
            systemImage.ExtStateImage.BeamDescription.Start = Convert.ToUInt16(line[i++], 16);
            systemImage.ExtStateImage.BeamDescription.Stop = Convert.ToUInt16(line[i++], 16);
            systemImage.ExtStateImage.BeamDescription.Resolution = Convert.ToUInt16(line[i++], 16);

            // The beam array size comes from GetBeamCount on the parsed description. A line with
            // fewer fields than the counts demand throws IndexOutOfRangeException, and a field
            // that is not hex throws FormatException.
            systemImage.Beams = new Beam[systemImage.ExtStateImage.BeamDescription.GetBeamCount()];

            for (int j = 0; j < systemImage.Beams.Length; j++) {
                systemImage.Beams[j] = new Beam();

                systemImage.Beams[j].Index = Convert.ToUInt16(line[i++], 16);
                systemImage.Beams[j].Distance = Convert.ToUInt16(line[i++], 16);
                systemImage.Beams[j].Attribute = Convert.ToUInt16(line[i++], 16);
            }

            return systemImage;
        }
    }
}
