using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace DCR40.Tests
{
    /// <summary>
    /// The DCR40 stand-in (stubs/devices/DCR40) on one end of a socat pty pair; Host is the end the
    /// DTM side opens. The stand-in prints each value it changes ("SET group id=value").
    /// </summary>
    internal sealed class DeviceOnPty : IDisposable
    {
        private readonly string m_dir;
        private readonly Process m_socat;
        private readonly Process m_device;
        private readonly List<string> m_log = new List<string>();

        public string Host { get; private set; }

        public DeviceOnPty()
        {
            // The GUID in "N" form gives each instance its own directory, so the host and dev
            // links of parallel or leftover runs never collide.
            m_dir = Path.Combine(Path.GetTempPath(), "dcr40-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(m_dir);
            Host = Path.Combine(m_dir, "host");
            string dev = Path.Combine(m_dir, "dev");
            m_socat = Process.Start(new ProcessStartInfo("socat",
                string.Format("pty,raw,echo=0,link={0} pty,raw,echo=0,link={1}", Host, dev)) { UseShellExecute = false });
            for (int i = 0; i < 50 && !(File.Exists(Host) && File.Exists(dev)); i++)
            {
                Thread.Sleep(100);
            }
            m_device = Process.Start(new ProcessStartInfo("mono", string.Format("\"{0}\" \"{1}\"", StandIn(), dev))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            });
            // This runs once per stdout line on a thread other than the test's. The lock guards
            // the log against WaitFor, and PulseAll wakes every waiter so it rescans.
            m_device.OutputDataReceived += (s, e) =>
            {
                if (e.Data == null) return;
                lock (m_log)
                {
                    m_log.Add(e.Data);
                    Monitor.PulseAll(m_log);
                }
            };
            m_device.BeginOutputReadLine();
            if (!WaitFor("ready on")) throw new InvalidOperationException("DCR40 stand-in did not start: " + string.Join("\n", m_log));
        }

        /// <summary>
        /// Scans the whole log, so a line printed before the call also counts. Monitor.Wait
        /// releases the lock while sleeping and returns on the next line or when the remaining time
        /// runs out, after which the deadline check returns false.
        /// </summary>
        public bool WaitFor(string text, int timeoutMs = 10000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(timeoutMs);
            lock (m_log)
            {
                while (true)
                {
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
            while (dir != null && !Directory.Exists(Path.Combine(dir, "stubs", "devices", "DCR40")))
            {
                dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
            }
            return Path.Combine(dir, "stubs", "devices", "DCR40", "bin", "Debug", "DCR40Device.exe");
        }

        public void Dispose()
        {
            try { m_device.Kill(); } catch (Exception) { }
            m_device.WaitForExit(2000);
            try { m_socat.Kill(); } catch (Exception) { }
            m_socat.WaitForExit(2000);
            // The recursive delete also removes the host and dev links if socat left them behind.
            Directory.Delete(m_dir, true);
        }
    }
}
