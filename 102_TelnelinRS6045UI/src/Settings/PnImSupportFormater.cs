/*
 * Static helpers turn numeric identification fields into display text. Each numeric overload has a
 * string overload that parses the text and reuses the numeric one. Text that does not parse as an
 * unsigned 16-bit value is returned unchanged. For revisions, any part that does not parse keeps
 * the value of a newly constructed revision. No state is shared, so calls may come in any order.
 */
using System;

using Telnelin.RS6045.Telegrams;

namespace Telnelin.RS6045UI.Settings
{
    public class PnImSupportFormater
    {
        #region format manufacturer id
        public static String FormatManufacturerId(UInt16 id)
        {
            String manufacturer = String.Empty;
            // Only 338 maps to a fixed manufacturer name; any other id falls back to its decimal
            // text, e.g. 42 gives "42".
            if (id == 338)
            {
                manufacturer = "Ixmerix electronic";
            }
            else
            {
                manufacturer = id.ToString();
            }
            return manufacturer;
        }

        public static String FormatManufacturerId(String idString)
        {
            UInt16 id;
            // Negative, non-numeric or too large text, e.g. "abc" or "70000", is returned as given
            // rather than formatted.
            if (UInt16.TryParse(idString, out id))
            {
                return FormatManufacturerId(id);
            }

            return idString;
        } 
        #endregion

        #region format software revision
        public static String FormatSoftwareRevision(TelePnImConstParamRes.CSoftwareRevision swRev)
        {
            // Joins the four parts with dots, e.g. prefix "V" and parts 1, 2, 3 give "V.1.2.3".
            return String.Empty + swRev.Prefix + "."
                + swRev.FunctionalEnh.ToString() + "."
                + swRev.Bugfix.ToString() + "."
                + swRev.InternalChange.ToString();
        }

        public static String FormatSoftwareRevision(String prefix, String funcEnh, String bugfix, String intChange)
        {
            TelePnImConstParamRes.CSoftwareRevision swRev = new TelePnImConstParamRes.CSoftwareRevision();

            swRev.Prefix = prefix;
            // temp is reused for all three parses; a part is assigned only when its parse
            // succeeds, so "256" or "" leaves that part as newly constructed.
            byte temp;
            
            if (Byte.TryParse(funcEnh, out temp))
            {
                swRev.FunctionalEnh = temp;
            }
            
            if (Byte.TryParse(bugfix, out temp))
            {
                swRev.Bugfix = temp;
            }
            
            if (Byte.TryParse(intChange, out temp))
            {
                swRev.InternalChange = temp;
            }

            return FormatSoftwareRevision(swRev);
        } 
        #endregion

        #region format to hex string
        public static String FormatToHexString(UInt16 val)
        {
            // Always 0x plus four upper-case hex digits, e.g. 255 gives "0x00FF".
            return String.Format("0x{0:X4}", val);
        }

        public static String FormatToHexString(String valString)
        {
            UInt16 sw;
            if(UInt16.TryParse(valString, out sw))
            {
                return FormatToHexString(sw);
            }
            return valString;
        } 
        #endregion

        #region format im version
        public static String FormatImVersion(UInt16 val)
        {
            String im;

            // The high byte becomes the part before the dot and the low byte the part after it:
            // 258 (0x0102) gives "1.2".
            byte hi = (byte)(val >> 8 & 0xFF);
            byte lo = (byte)(val & 0xFF);

            im = hi.ToString() + "." + lo.ToString();

            return im;

        }

        public static String FormatImVersion(String valString)
        {
            UInt16 sw;
            // Unparsable text is passed through unchanged, as in the other string overloads.
            if (UInt16.TryParse(valString, out sw))
            {
                return FormatImVersion(sw);
            }
            return valString;
        } 
        #endregion
    }
}
