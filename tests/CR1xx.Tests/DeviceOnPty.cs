/*
 * Runs a CR1xx device process on one end of a socat pseudo-terminal pair and exposes the other end
 * as Host for the code under test. The constructor makes a unique temporary directory for the pty
 * links, starts socat, waits for both links, starts the device under mono on the dev end and reads
 * its standard output asynchronously. Every output line goes into a log guarded by its own lock.
 * WaitFor sleeps on that lock until a matching line arrives, and lines starting "IMG " also
 * replace the byte image. Dispose stops both processes and removes the directory.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;

namespace CR1xx.Tests
{
    /// <summary>
    /// The CR1xx stand-in (stubs/devices/CR1xx) on one end of a socat pty pair; Host is the end the
    /// DTM side opens. The stand-in prints its parameter image ("IMG hex") after each change.
    /// </summary>
    internal sealed class DeviceOnPty : IDisposable
    {
        private readonly string m_dir;
        private readonly Process m_socat;
        private readonly Process m_device;
        private readonly List<string> m_log = new List<string>();
        private byte[] m_image;

        public string Host { get; private set; }

        public DeviceOnPty(string arguments = "")
        {
            m_dir = Path.Combine(Path.GetTempPath(), "cr1xx-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(m_dir);
            Host = Path.Combine(m_dir, "host");
            string dev = Path.Combine(m_dir, "dev");
            m_socat = Process.Start(new ProcessStartInfo("socat",
                string.Format("pty,raw,echo=0,link={0} pty,raw,echo=0,link={1}", Host, dev)) { UseShellExecute = false });
            // Polls up to 50 times at 100 ms, so for about five seconds, until socat has created
            // both links.
            for (int i = 0; i < 50 && !(File.Exists(Host) && File.Exists(dev)); i++)
            {
                Thread.Sleep(100);
            }
            // String.Format writes a null argument as empty, so arguments of null and "" give the
            // same command line.
            m_device = Process.Start(new ProcessStartInfo("mono", string.Format("\"{0}\" \"{1}\" {2}", StandIn(), dev, arguments))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            });
            m_device.OutputDataReceived += (s, e) =>
            {
                // A null line marks the end of the output stream.
                if (e.Data == null) return;
                lock (m_log)
                {
                    m_log.Add(e.Data);
                    if (e.Data.StartsWith("IMG "))
                    {
                        string hex = e.Data.Substring(4);
                        // Each pair of hex digits becomes one byte: "IMG 05DC" gives {0x05, 0xDC};
                        // an odd trailing digit is dropped by the halving.
                        m_image = Enumerable.Range(0, hex.Length / 2).Select(i => Convert.ToByte(hex.Substring(2 * i, 2), 16)).ToArray();
                    }
                    // Wakes every WaitFor caller so it can recheck the log.
                    Monitor.PulseAll(m_log);
                }
            };
            m_device.BeginOutputReadLine();
            if (!WaitFor("ready on")) throw new InvalidOperationException("CR1xx stand-in did not start: " + string.Join("\n", m_log));
        }

        /// <summary>The stand-in's parameter image as it last printed it.</summary>
        public byte[] Image
        {
            // Read only after an IMG line has arrived, because m_image is null before that; the
            // clone keeps callers apart from a later replacement.
            get { lock (m_log) { return (byte[])m_image.Clone(); } }
        }

        public bool WaitFor(string text, int timeoutMs = 20000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(timeoutMs);
            lock (m_log)
            {
                // The whole log is searched, so a line printed before the call also counts.
                while (!m_log.Any(line => line.Contains(text)))
                {
                    TimeSpan left = end - DateTime.Now;
                    if (left <= TimeSpan.Zero) return false;
                    // Releases the lock while waiting and returns on a pulse or when the remaining
                    // time runs out; the loop then rechecks.
                    Monitor.Wait(m_log, left);
                }
                return true;
            }
        }

        private static string StandIn()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (dir != null && !Directory.Exists(Path.Combine(dir, "stubs", "devices", "CR1xx")))
            {
                // The base directory ends with a separator, and without the trim GetDirectoryName
                // would only drop that separator instead of going up one level.
                dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
            }
            return Path.Combine(dir, "stubs", "devices", "CR1xx", "bin", "Debug", "CR1xxDevice.exe");
        }

        public void Dispose()
        {
            // Kill can throw when the process has already exited; that is ignored so the cleanup
            // carries on.
            try { m_device.Kill(); } catch (Exception) { }
            m_device.WaitForExit(2000);
            try { m_socat.Kill(); } catch (Exception) { }
            m_socat.WaitForExit(2000);
            Directory.Delete(m_dir, true);
        }
    }
}
