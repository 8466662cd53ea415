using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using Alrotra.CR50.FirmwareReload;
using Alrotra.CR50.Parameter;
using Alrotra.CR50TelegramService;
using Telnelin.Common.Data;
using Telnelin.Services;
using Telnelin.TransactionService;
using Xunit;

namespace CR50.Tests
{
    /// <summary>
    /// The CR50 parameter set (001), its telegrams (077) and the firmware reload (026) against the
    /// reader stand-in on a pty.
    /// </summary>
    public class CR50Tests
    {
        private sealed class Services : IDisposable
        {
            public PtyTransactionService Transactions;
            public TelegramService Telegrams;
            public SettingsRegisterService Registers;
            public ParameterDataService Parameters;

            public Services(string port)
            {
                LazyServiceLookup lookup = new LazyServiceLookup();
                DataStorage storage = new DataStorage();
                storage.Add("Dtm.Dir", StorageType.RunTime, AppDomain.CurrentDomain.BaseDirectory);
                lookup.Add(storage);
                lookup.Add(new Telnelin.I18N.CultureSwitcher());
                Transactions = new PtyTransactionService(port);
                lookup.Add(Transactions);
                Telegrams = new TelegramService(lookup);
                Registers = new SettingsRegisterService(lookup);
                lookup.Add(Registers);
                Parameters = new ParameterDataService(lookup);
                Parameters.InitializeModel();
            }

            public void Dispose()
            {
                Transactions.Dispose();
            }
        }

        /// <summary>A parameter by the last part of its name (names are dotted paths from the root).</summary>
        private static Parameter Param(Services s, string name)
        {
            return (Parameter)s.Parameters.ParameterDictionary.Values.Single(p => p.Name.EndsWith("." + name));
        }

        private static byte[] Send(Services s, byte[] commands)
        {
            byte[] answer = null;
            s.Telegrams.SetParameterRequest(commands, null, c => answer = c.RecvTele);
            return answer;
        }

        [Fact]
        public void Download_SetTelegramsFromParameters_ChangeTheReadersRegisters()
        {
            using (DeviceOnPty device = new DeviceOnPty())
            using (Services s = new Services(device.Host))
            {
                Param(s, "code39_enabled").TempValue = "0";
                Param(s, "codeUpcEan_ean13Identifier").TempValue = "Z";

                List<byte[]> packets = new List<byte[]>();
                MemoryStream packet = new MemoryStream();
                foreach (Parameter p in s.Parameters.ParameterDictionary.Values)
                {
                    byte[] cmd = p.DataItem.serialCommand();
                    if (packet.Length + cmd.Length >= 122)
                    {
                        packets.Add(packet.ToArray());
                        packet.SetLength(0);
                    }
                    packet.Write(cmd, 0, cmd.Length);
                }
                packets.Add(packet.ToArray());

                foreach (byte[] commands in packets)
                {
                    Assert.Equal(new byte[] { 0x06 }, Send(s, commands));
                }
                Assert.Equal(0x00, device.Register(1)[3] & 0x10);
                Assert.Equal(new byte[] { 1, (byte)'Z' }, device.Register(23).Take(2).ToArray());
            }
        }

        [Fact]
        public void Upload_BcsAnswer_BringsTheRegistersIntoTheParameters()
        {
            using (DeviceOnPty device = new DeviceOnPty("--apply QB01,$CDA=Q,$CME=9"))
            using (Services s = new Services(device.Host))
            {
                byte[] answer = null;
                s.Telegrams.GetStatusRequest(new byte[] { 0xFF }, null, c => answer = c.RecvTele);
                s.Registers.UpdateSettings(answer);
                s.Parameters.UpdateSettingsFromDevice(answer);

                Assert.Equal("1", Param(s, "code39_enabled").TempValue);
                Assert.Equal("Q", Param(s, "codeUpcEan_ean13Identifier").TempValue);
                Assert.Equal("9", Param(s, "code39_minimumLength").TempValue);
            }
        }

        [Fact]
        public void Download_CommandTheReaderLacks_IsAnsweredWithNakAndNotApplied()
        {
            using (DeviceOnPty device = new DeviceOnPty("--lack QC13"))
            using (Services s = new Services(device.Host))
            {
                byte[] before = device.Register(1);
                byte[] commands = Param(s, "code39_enabled").DataItem.serialCommand(0)
                    .Concat(Param(s, "code32_enabled").DataItem.serialCommand(0)).ToArray();

                Assert.Contains((byte)0x15, Send(s, commands));
                Assert.Equal(before, device.Register(1));
            }
        }

        private static int Reload(DeviceOnPty device, byte[] image)
        {
            string file = Path.GetTempFileName();
            File.WriteAllBytes(file, image);
            int status = int.MinValue;
            using (ManualResetEvent finished = new ManualResetEvent(false))
            {
                ReloadService reload = new ReloadService();
                reload.SetFinishedCallback(result => { status = result; finished.Set(); });
                Assert.True(reload.InitializeReload(file, device.Host));
                reload.StartReloadProcess();
                Assert.True(finished.WaitOne(30000), "reload did not finish");
                reload.TerminateReloadProcess();
            }
            File.Delete(file);
            return status;
        }

        [Fact]
        public void FirmwareReload_SmallImage_Completes()
        {
            using (DeviceOnPty device = new DeviceOnPty())
            {
                byte[] image = Encoding.ASCII.GetBytes("CR50 Series\0V 1.07\02024-01-01\0").Concat(Enumerable.Repeat((byte)0x5A, 3000)).ToArray();
                Assert.Equal(0, Reload(device, image));
                Assert.True(device.WaitFor("firmware of 2 blocks"));
            }
        }

        [Fact]
        public void FirmwareReload_ImageOfAnotherSeries_IsRefused()
        {
            using (DeviceOnPty device = new DeviceOnPty())
            {
                byte[] image = Encoding.ASCII.GetBytes("XY99 Series\0V 1.07\0").Concat(Enumerable.Repeat((byte)0x5A, 3000)).ToArray();
                Assert.Equal(-1, Reload(device, image));
                Assert.False(device.WaitFor("installed", 100));
            }
        }
    }
}
