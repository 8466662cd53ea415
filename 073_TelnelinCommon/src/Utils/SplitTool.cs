using System.Globalization;

namespace Telnelin.Common.Utils
{
    public static class SplitTool
    {
        /// <summary>
        /// Splits a text with a trailing number into its text and number, for example "RFL12"
        /// gives "RFL" and 12. Without trailing digits the number is 0 and the whole text is
        /// returned.
        /// </summary>
        public static string SplitNumberFromText(string text, out int number)
        {
            number = 0;
            if (string.IsNullOrEmpty(text))
                return text;

            int pos = text.Length;
            while (pos > 0 && char.IsDigit(text[pos - 1]))
                pos--;

            if (pos < text.Length)
                int.TryParse(text.Substring(pos), NumberStyles.None, CultureInfo.InvariantCulture, out number);

            return text.Substring(0, pos);
        }
    }
}
