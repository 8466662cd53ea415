/*
 * Starts a socat process that links two ptys under a fresh temporary directory, optionally runs
 * the device program under mono on one end, and mirrors that program's output into a log and a
 * register map. An output handler on the process's reader thread parses each line and wakes every
 * waiter, while WaitFor and Register read the same state under the same lock. Dispose kills both
 * processes and then deletes the directory, so each instance owns its own pair of links.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace CR50.Tests
{
    /// <summary>
    /// The CR50 stand-in (stubs/devices/CR50) on one end of a socat pty pair; Host is the end the
    /// DTM side opens. The stand-in prints its register table ("REG index hex") after each change.
    /// With null arguments no stand-in starts: nothing answers on the pair.
    /// </summary>
    internal sealed class DeviceOnPty : IDisposable
    {
        /// <summary>
        /// Unique per instance (a GUID without hyphens), so tests running side by side never share
        /// pty links.
        /// </summary>
        private readonly string m_dir;
        private readonly Process m_socat;
        private readonly Process m_device;
        private readonly Dictionary<int, byte[]> m_registers = new Dictionary<int, byte[]>();
        private readonly List<string> m_log = new List<string>();

        public string Host { get; private set; }

        public DeviceOnPty(string arguments = "")
        {
            m_dir = Path.Combine(Path.GetTempPath(), "cr50-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(m_dir);
            Host = Path.Combine(m_dir, "host");
            string dev = Path.Combine(m_dir, "dev");
            m_socat = Process.Start(new ProcessStartInfo("socat",
                string.Format("pty,raw,echo=0,link={0} pty,raw,echo=0,link={1}", Host, dev)) { UseShellExecute = false });
            // Polls up to 50 times at 100 ms, about 5 seconds, for socat to create both links; if
            // they never appear, the constructor carries on without an error.
            for (int i = 0; i < 50 && !(File.Exists(Host) && File.Exists(dev)); i++)
            {
                Thread.Sleep(100);
            }
            // With null arguments m_device stays null, which Dispose checks, and Register throws
            // because no register line ever arrives.
            if (arguments == null)
            {
                return;
            }
            // The program path and pty path are quoted, but arguments is appended unquoted, so a
            // caller can pass several options in one string.
            ProcessStartInfo start = new ProcessStartInfo("mono", string.Format("\"{0}\" \"{1}\" {2}", StandIn(), dev, arguments))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            };
            m_device = Process.Start(start);
            // Runs on the process's output thread; e.Data is null once the stream closes.
            m_device.OutputDataReceived += (s, e) =>
            {
                if (e.Data == null) return;
                lock (m_log)
                {
                    m_log.Add(e.Data);
                    string[] p = e.Data.Split(' ');
                    if (p.Length == 3 && p[0] == "REG")
                    {
                        // Two hex characters per byte: "REG 3 0A1F" stores {0x0A, 0x1F} under
                        // index 3; an odd trailing character is dropped by the integer division.
                        byte[] data = new byte[p[2].Length / 2];
                        for (int i = 0; i < data.Length; i++) data[i] = Convert.ToByte(p[2].Substring(2 * i, 2), 16);
                        // A later line for the same index replaces the earlier value.
                        m_registers[int.Parse(p[1])] = data;
                    }
                    // Wakes every WaitFor so it rechecks the log, whatever the line held.
                    Monitor.PulseAll(m_log);
                }
            };
            m_device.BeginOutputReadLine();
            // Uses WaitFor's default of 10 seconds; on failure the exception carries every line
            // printed so far.
            if (!WaitFor("ready on")) throw new InvalidOperationException("CR50 stand-in did not start: " + string.Join("\n", m_log));
        }

        public byte[] Register(int index)
        {
            // Returns a copy, so callers cannot change the stored bytes; an index not yet printed
            // throws KeyNotFoundException.
            lock (m_log) { return (byte[])m_registers[index].Clone(); }
        }

        public bool WaitFor(string text, int timeoutMs = 10000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(timeoutMs);
            lock (m_log)
            {
                while (true)
                {
                    // Searches the whole log on each pass, so a line that arrived before the call
                    // also matches; Monitor.Wait releases the lock while sleeping, which lets the
                    // output handler add lines.
                    foreach (string line in m_log) if (line.Contains(text)) return true;
                    TimeSpan left = end - DateTime.Now;
                    if (left <= TimeSpan.Zero) return false;
                    Monitor.Wait(m_log, left);
                }
            }
        }

        private static string StandIn()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            // Walks up from the test binary directory until a parent holds stubs/devices/CR50; if
            // none does, dir ends up null and Path.Combine throws.
            while (dir != null && !Directory.Exists(Path.Combine(dir, "stubs", "devices", "CR50")))
            {
                dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
            }
            return Path.Combine(dir, "stubs", "devices", "CR50", "bin", "Debug", "CR50Device.exe");
        }

        public void Dispose()
        {
            if (m_device != null)
            {
                // Kill throws if the process has already exited; that is ignored so cleanup
                // continues.
                try { m_device.Kill(); } catch (Exception) { }
                m_device.WaitForExit(2000);
            }
            try { m_socat.Kill(); } catch (Exception) { }
            m_socat.WaitForExit(2000);
            // The links are deleted only after socat has been told to exit and waited for.
            Directory.Delete(m_dir, true);
        }
    }
}
