/*
 * Holds one row of an I/O grid: a port text, a direction image, a function text and a value text,
 * each settable after construction.
 */
using System.Drawing;

namespace Telnelin.RS6045UI.Process
{
    public class IOGridEntry
    {
        public string colPort { get; set; }
        public Image colDirection { get; set; }
        public string colFunction { get; set; }
        public string colIOValue { get; set; }

        public IOGridEntry(string port, Image direction, string func, string value)
        {
            this.colPort = port;
            this.colDirection = direction;
            this.colFunction = func;
            this.colIOValue = value;
        }
    }
}
