using System.Text;

namespace Telnelin.Common.Utils
{
    public static class FormatTool
    {
        /// <summary>
        /// Upper-case signature in groups of four characters separated by '-', as shown to the
        /// user; for example "a1b2c3d4e5" gives "A1B2-C3D4-E5". White space and existing '-' are
        /// dropped first. Null gives an empty string.
        /// </summary>
        public static string FormatSignature(string signature)
        {
            if (string.IsNullOrEmpty(signature))
                return string.Empty;

            StringBuilder plain = new StringBuilder();
            foreach (char c in signature)
            {
                if (!char.IsWhiteSpace(c) && c != '-')
                    plain.Append(char.ToUpperInvariant(c));
            }

            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < plain.Length; i++)
            {
                if (i > 0 && i % 4 == 0)
                    sb.Append('-');
                sb.Append(plain[i]);
            }
            return sb.ToString();
        }
    }
}
