/*
 * Writes the temporary parameter bytes to a text file of barcode lines, one line for each block of
 * up to 96 bytes, followed by a final "H" line. Each line holds a prefix, the block's start
 * offset, the bytes as hex, and a one-character check value computed from the rest of the line.
 * The ParameterDataService is looked up through the Lookup at construction, and again on each
 * export if it has not yet been found.
 */
using System.Collections.Generic;
using System.IO;
using System;
using System.Diagnostics.CodeAnalysis;
using Telnelin.Services;

namespace Alrotra.PT.Parameter
{
    /// <summary>
    /// This service creates barcode files that can be programmed through the barcode reader.
    /// </summary>
    public class PTExport
    {
        Lookup lookup;

        ParameterDataService parameterService;

        public PTExport(Lookup lookup)
	    {
            this.lookup = lookup;

            CheckParameterService();
	    }

        /// <summary>
        /// Does nothing when no ParameterDataService can be found.
        /// </summary>
        public void ToFile(string fileName)
        {
            if(CheckParameterService())
            {
                byte[] byteData = parameterService.TempData.Data.ToArray();

                List<string> barcodeData = new List<string>();

		        // generate first barcode data, need only "PT300"
                int bccType = 3;
		        int pos = 0;
                int endPos = pos + byteData.Length;
                int step = 96; // the PT-30M has 96 bytes block size
                // For 200 bytes the blocks start at 0, 96 and 192 and hold 96, 96 and 8 bytes;
                // with no bytes the loop is skipped and only "H" is written.
                int length = Math.Min(endPos - pos, step);
                while (length > 0) 
                {
                    string line = "PT30";

			        // append 0
			        line += "0";


			        // The start offset is written in decimal and padded to three digits, so 96
			        // gives "096".
			        line += string.Format("{0}", pos).PadLeft(3, '0');

                    for (int i = pos; i < pos+length; i++)
                    {
                        
                        // The x format gives lowercase hex, so 0x0A becomes "0a".
                        line += string.Format("{0:x}", byteData[i]).PadLeft(2,'0'); //2 Hex-Chars
                    }

                    line += CalculateBCC(bccType, line);
                    
                    barcodeData.Add(line);

                    pos += length;
                    length = Math.Min(endPos - pos, step);
                }

		        // write end identifier
                barcodeData.Add("H");

                File.WriteAllLines(fileName, barcodeData.ToArray());

            }
        }

        bool CheckParameterService()
        { 
            if(parameterService == null && lookup != null)
            {
                parameterService = lookup.LookFor<ParameterDataService>();
            }
            
            return parameterService != null;
            
        }

        string CalculateBCC(int bccType, string message)
        {
            int bcc = 0;
            foreach (char c in message.ToCharArray())
            {
                // XORs the low byte of each character and then keeps 7 bits; "AB" gives 0x41 ^
                // 0x42 = 0x03.
                bcc ^= (byte)c;
            }
            bcc &= 0x7f;

            switch (bccType)
            {
                case 1:
                    if (bcc < 0x30)
                        bcc += 0x30;
                    else if (bcc > 0x6f)
                        bcc -= 0x10;
                    break;
                case 2:
                    if (bcc < 0x20)
                        bcc += 0x20;
                    break;
                // Type 3 keeps the result printable: 0x03 becomes 0x23 ('#') and 0x7F becomes a
                // space.
                case 3:
                    if (bcc < 0x20)
                        bcc += 0x20;
                    else if (bcc == 0x7f)
                        bcc = 0x20;
                    break;
                default:
                    break;
            }

            return string.Format("{0}", (Char)bcc);
        }
    }
}
