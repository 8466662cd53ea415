using System;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace Comm.Tests
{
    /// <summary>A socat pseudo-terminal pair: the host end for the transport, the device end for the stand-in.</summary>
    internal sealed class PtyPair : IDisposable
    {
        private readonly string m_dir;
        private readonly Process m_socat;

        public PtyPair()
        {
            m_dir = Path.Combine(Path.GetTempPath(), "comm-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(m_dir);
            Host = Path.Combine(m_dir, "host");
            Device = Path.Combine(m_dir, "dev");
            m_socat = Process.Start(new ProcessStartInfo("socat",
                string.Format("pty,raw,echo=0,link={0} pty,raw,echo=0,link={1}", Host, Device)) { UseShellExecute = false });
            for (int i = 0; i < 50 && !(File.Exists(Host) && File.Exists(Device)); i++)
            {
                Thread.Sleep(100);
            }
        }

        public string Host { get; private set; }

        public string Device { get; private set; }

        public void Dispose()
        {
            m_socat.Kill();
            m_socat.WaitForExit(2000);
            Directory.Delete(m_dir, true);
        }
    }
}

namespace Comm.Tests
{
    /// <summary>The log service a DTM hands its parts through the lookup (repository created on start).</summary>
    internal sealed class TestLogService : Telnelin.LogService.AbstractLogService
    {
        public TestLogService()
        {
            UpdateLoggerRepository();
        }
    }
}
