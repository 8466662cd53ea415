/*
 * Appends timestamped lines to a log file, either a text payload or a byte array written as
 * space-separated hex, with a direction marker between the timestamp and the payload. Both
 * overloads write under one shared static lock. On any exception they show a message box and
 * return false, so callers can stop on a false result.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.IO;


namespace Telnelin.Development.RS6045UI
{
    public class FileSupport
    {
        public static bool LogInFile(string path, String direction, string text)
        {
            try
            {
                lock (m_lockObject)
                {
                    DateTime d = DateTime.Now;
                    // The prefix is the current culture's general date/time pattern, a dot, the
                    // unpadded milliseconds (7 ms gives ".7"), the direction and a space, written
                    // as ASCII.
                    System.IO.File.AppendAllText(path, d.ToString("G") + "." + d.Millisecond.ToString() + " " + direction + " ", System.Text.Encoding.ASCII);
                    // The payload is a separate append in UTF-8, followed by the CR LF line break.
                    System.IO.File.AppendAllText(path, text, System.Text.Encoding.UTF8);
                    System.IO.File.AppendAllText(path, cr);
                }
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Fehler beim Schreiben der Datei '" + path + "'   [" + ex.Message + "]");
                return false;
            }
            return true; 
        }

        public static bool LogInFile(string path, String direction, byte[] data)
        {
            try
            {
                lock (m_lockObject)
                {
                    DateTime d = DateTime.Now;
                    System.IO.File.AppendAllText(path, d.ToString("G") + "." + d.Millisecond.ToString() + " " + direction + " ", System.Text.Encoding.ASCII);
                    string text = "";
                    for (int i = 0; i < data.Length; i++)
                    {
                        // Each byte becomes two uppercase hex digits and a space, so {0x0A, 0xFF}
                        // gives "0A FF "; an empty array leaves only the prefix and the line
                        // break.
                        text += data[i].ToString("X2"); 
                        text += " "; 
                    }
                    System.IO.File.AppendAllText(path, text + cr);
                }
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Fehler beim Schreiben der Datei '" + path + "'   [" + ex.Message + "]");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Shared by both overloads, so timestamp, payload and line break from one call stay
        /// together when calls come from several threads.
        /// </summary>
        private  static object m_lockObject = new object();
       private const string cr = "\r\n";
    }
}
