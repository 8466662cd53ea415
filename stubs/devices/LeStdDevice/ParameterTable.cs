// Device stand-in (stubs/devices): the in-memory parameter table a plain "LeStdProtocol" device
// answers from. A request "G<name>" reads a parameter (answer: its value, or "?" when unknown),
// "S<name>=<value>" writes one (answer: "OK"); anything else answers "?".
using System.Collections.Generic;
using System.Text;

namespace LeStdDevice
{
    public class ParameterTable
    {
        private readonly Dictionary<string, string> m_values = new Dictionary<string, string>();
        private readonly object m_lock = new object();

        public ParameterTable()
        {
            m_values["Name"] = "LeStdDevice";
            m_values["Version"] = "1.0";
        }

        public byte[] Answer(byte[] request)
        {
            string text = Encoding.ASCII.GetString(request);
            lock (m_lock)
            {
                if (text.StartsWith("G"))
                {
                    string value;
                    return Encoding.ASCII.GetBytes(m_values.TryGetValue(text.Substring(1), out value) ? value : "?");
                }
                int eq = text.IndexOf('=');
                if (text.StartsWith("S") && eq > 1)
                {
                    m_values[text.Substring(1, eq - 1)] = text.Substring(eq + 1);
                    return Encoding.ASCII.GetBytes("OK");
                }
            }
            return Encoding.ASCII.GetBytes("?");
        }
    }
}
