// The short FDT frame: the host's part of FDT and no more. It finds the DTM classes by [ProgId]
// (there is no COM registry here), creates the communication DTM and the device DTM, calls what a
// frame calls (persistence InitNew or Load, Environment, InitNew(deviceType), Config, SetLanguage,
// SetCommunication with the communication DTM's channel, GetFunctions), and then either prints the
// functions (--list) or creates the user interface of one function, Init's it and shows it in a
// Form. On close the DTM's data set is saved to the file given with --save (or --load), so that
// a configuration made once is there the next time, and the DTMs and their communication are released.
//
//   FdtFrame <DtmProgId> [--list] [--function <id>] [--device-type <name>] [--load <file>]
//            [--save <file>] [--comm <ProgId>] [--comm-device-type <name>] [--channel <index>] [--dir <folder>]...
//            [--comm-view] [--scan] [--port <name>] [--invoke <id>] [/Tci_Rsl400 <tpf> | /TCI <tpf>]
// The device DTM is added below the communication DTM's channel (OnAddChild). --comm-view shows the
// communication DTM's function instead of the device DTM's (--save/--load stay with the device DTM);
// --scan asks the channel for a topology scan, prints each scan response and hands the first address
// found to the channel as the device DTM's address (SetChildrenAddresses). --port sets the serial port in
// the device DTM's bus information, as its parent does. --invoke calls the function <id> once the view is
// up (InvokeFunctionRequest), as a tool-calling (TCI) host does; the host's /Tci_Rsl400 and /TCI arguments
// are the DTM's, which reads them from the command line.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml;
using Jigfdt.COMInterop;
using Jigfdt.Fdt100;

// examples/AdeWizardHost finds and starts the DTMs with this frame's registry and Frame.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("AdeWizardHost")]

namespace FdtFrame
{
    internal static class Program
    {
        [STAThread]
        private static int Main(string[] args)
        {
            var o = new Options(args);
            if (o.ProgId == null)
            {
                Console.Error.WriteLine("usage: FdtFrame <DtmProgId> [--list] [--function <id>] [--device-type <name>] [--load <file>] [--save <file>] [--comm <ProgId>] [--comm-device-type <name>] [--channel <index>] [--dir <folder>] [--comm-view] [--scan] [--port <name>] [--invoke <id>] [/Tci_Rsl400 <tpf> | /TCI <tpf>]");
                return 2;
            }
            // The frame's UI thread, as a frame's main window gives it: DTMs take it to post back to.
            System.Threading.SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            var registry = new ProgIdRegistry(o.Dirs);
            var frame = new Frame(registry) { Port = o.Port };

            object comm = null;
            IFdtCommunication channel = null;
            if (o.CommProgId != null && !string.Equals(o.CommProgId, o.ProgId, StringComparison.OrdinalIgnoreCase))
            {
                comm = frame.Start(o.CommProgId, "comm", o.CommDeviceType, null, null);
                var channels = ((IDtmChannel)comm).GetChannels();
                if (channels == null || channels.Count <= o.Channel) throw new InvalidOperationException(o.CommProgId + " offers no channel " + o.Channel);
                channel = channels[o.Channel] as IFdtCommunication;
            }

            object dtm = frame.Start(o.ProgId, "dtm", o.DeviceType, o.LoadFile, channel);
            if (channel is IFdtChannelSubTopology) Check(((IFdtChannelSubTopology)channel).OnAddChild("dtm"), "OnAddChild");
            if (o.Scan) return frame.Scan(channel, o.SaveFile ?? o.LoadFile, dtm);
            object shown = o.CommView && comm != null ? comm : dtm;
            string functions = ((IDtm)shown).GetFunctions(string.Empty);

            if (o.List)
            {
                foreach (var f in Frame.Functions(functions))
                    Console.WriteLine("{0}\t{1}\t{2}", f.Id, f.Name, f.ProgId);
                return 0;
            }

            int functionId = o.FunctionId ?? Frame.DefaultFunction(functions);
            Func<int, string> callOf = id => "<FDT xmlns=\"x-schema:DTMFunctionCallSchema.xml\" xmlns:fn=\"x-schema:DTMFunctionsSchema.xml\"><FDTFunctionCall fn:functionId=\"" + id + "\"/></FDT>";
            string call = callOf(functionId);
            string controlProgId = ((IDtmActiveXInformation)shown).GetActiveXProgId(call);
            var control = (Control)registry.Create(controlProgId);
            string invokeId = Guid.NewGuid().ToString("D");
            ((IDtmActiveXControl)control).Init(invokeId, call, (IDtm)shown);

            var form = new Form { Text = o.ProgId + " - " + controlProgId, Width = 1000, Height = 700 };
            control.Dock = DockStyle.Fill;
            form.Controls.Add(control);
            var online = dtm as IDtmOnlineParameter;
            if (online != null)
            {
                var menu = new MenuStrip();
                menu.Items.Add("Download", null, (s, e) => online.DownloadRequest(Guid.NewGuid().ToString("D"), string.Empty));
                menu.Items.Add("Upload", null, (s, e) => online.UploadRequest(Guid.NewGuid().ToString("D"), string.Empty));
                form.Controls.Add(menu);
            }
            if (o.InvokeId != null)
                form.Shown += (s, e) => Check(((IDtm)dtm).InvokeFunctionRequest(Guid.NewGuid().ToString("D"), callOf(o.InvokeId.Value)), "InvokeFunctionRequest");
            // On closing, while the UI thread still runs (the DTMs post to it as they disconnect): the view,
            // the data set, then the device DTM's communication and the DTMs are released, as a frame does.
            form.FormClosing += (s, e) =>
            {
                ((IDtmActiveXControl)control).PrepareToRelease();
                string saveFile = o.SaveFile ?? o.LoadFile;
                if (saveFile != null) frame.Save(dtm, saveFile);
                if (channel != null && ((IDtm)dtm).PrepareToReleaseCommunication()) ((IDtm)dtm).ReleaseCommunication();
                ((IDtm)dtm).PrepareToRelease();
                if (comm != null) ((IDtm)comm).PrepareToRelease();
            };
            // A DTM may still show a message box after its release: the box's loop takes the quit message, and Mono
            // drops a quit sent again to the main form's destroyed window. So the loop has no main form and, once
            // the form is closed, ends when it falls idle.
            form.FormClosed += (s, e) => Application.Idle += (s2, e2) => Application.ExitThread();
            form.Show();
            Application.Run();
            // A DTM thread that ends only after the release (an error box on its late disconnect) waits for the ended
            // UI thread for good; the data set is written and the DTMs are released, so the process ends without it.
            Environment.Exit(0);
            return 0;
        }

        private static void Check(bool ok, string call) { if (!ok) throw new InvalidOperationException(call + " failed"); }
    }

    internal sealed class Options
    {
        public string ProgId, DeviceType = string.Empty, LoadFile, SaveFile, Port, CommProgId = "Telnelin.FDT.StdCommDTM", CommDeviceType = "LeCommInterface";
        public bool List, CommView, Scan;
        public int? FunctionId, InvokeId;
        public int Channel;
        public readonly List<string> Dirs = new List<string>();

        public Options(string[] args)
        {
            for (int i = 0; i < args.Length; i++)
            {
                switch (args[i])
                {
                    case "--list": List = true; break;
                    case "--comm-view": CommView = true; break;
                    case "--scan": Scan = true; break;
                    case "--function": FunctionId = int.Parse(args[++i]); break;
                    case "--device-type": DeviceType = args[++i]; break;
                    case "--load": LoadFile = args[++i]; break;
                    case "--save": SaveFile = args[++i]; break;
                    case "--comm": CommProgId = args[++i]; break;
                    case "--comm-device-type": CommDeviceType = args[++i]; break;
                    case "--channel": Channel = int.Parse(args[++i]); break;
                    case "--dir": Dirs.Add(args[++i]); break;
                    case "--port": Port = args[++i]; break;
                    case "--invoke": InvokeId = int.Parse(args[++i]); break;
                    case "/Tci_Rsl400": case "/TCI": i++; break;
                    default: ProgId = args[i]; break;
                }
            }
            Dirs.Add(AppDomain.CurrentDomain.BaseDirectory);
        }
    }

    /// <summary>Finds classes by their [ProgId] in the assemblies of the given folders.</summary>
    internal sealed class ProgIdRegistry
    {
        private readonly Dictionary<string, Type> m_types = new Dictionary<string, Type>(StringComparer.OrdinalIgnoreCase);

        public ProgIdRegistry(IEnumerable<string> dirs)
        {
            foreach (var dir in dirs)
            {
                if (!Directory.Exists(dir)) continue;
                AppDomain.CurrentDomain.AssemblyResolve += (s, e) =>
                {
                    string file = Path.Combine(dir, new AssemblyName(e.Name).Name + ".dll");
                    return File.Exists(file) ? Assembly.LoadFrom(file) : null;
                };
                foreach (var file in Directory.GetFiles(dir, "*.dll"))
                {
                    Type[] types;
                    try { types = Assembly.LoadFrom(file).GetTypes(); }
                    catch (ReflectionTypeLoadException ex) { types = ex.Types; }
                    catch (BadImageFormatException) { continue; }
                    foreach (var t in types)
                    {
                        if (t == null) continue;
                        var attr = (ProgIdAttribute)Attribute.GetCustomAttribute(t, typeof(ProgIdAttribute), false);
                        if (attr != null && !m_types.ContainsKey(attr.Value)) m_types[attr.Value] = t;
                    }
                }
            }
        }

        /// <summary>The classes found, by ProgId.</summary>
        public IDictionary<string, Type> Types { get { return m_types; } }

        public object Create(string progId)
        {
            Type t;
            if (string.IsNullOrEmpty(progId) || !m_types.TryGetValue(progId, out t))
                throw new InvalidOperationException("No class with ProgId '" + progId + "' found");
            return Activator.CreateInstance(t);
        }
    }

    internal sealed class FunctionEntry { public int Id; public string Name, ProgId; public bool Default; }

    /// <summary>The frame's side of FDT: container, topology, persistence streams.</summary>
    internal sealed class Frame : IFdtContainer, IFdtTopology, IDtmScanEvents
    {
        private readonly ProgIdRegistry m_registry;
        private readonly Dictionary<string, object> m_dtms = new Dictionary<string, object>();

        public string Port;

        public Frame(ProgIdRegistry registry) { m_registry = registry; }

        /// <summary>Creates a DTM and brings it up the way a frame does.</summary>
        public object Start(string progId, string systemTag, string deviceType, string loadFile, IFdtCommunication communication)
        {
            object dtm = m_registry.Create(progId);
            var persist = (UCOMIPersistStreamInit)dtm;
            bool loaded = loadFile != null && File.Exists(loadFile);
            if (loaded) persist.Load(new MemoryComStream(File.ReadAllBytes(loadFile)));
            else persist.InitNew();
            var idtm = (IDtm)dtm;
            Check(idtm.Environment(systemTag, this), "Environment");
            if (!loaded) Check(idtm.InitNew(deviceType ?? string.Empty), "InitNew");
            Check(idtm.Config("<FDT><UserInfo userLevel=\"Maintenance\"/></FDT>"), "Config");
            idtm.SetLanguage(System.Globalization.CultureInfo.CurrentUICulture.LCID);
            if (communication != null && Port != null)
            {
                // As the parent's child handler does: the bus information's port, through Get/SetParameters.
                var parameters = (IDtmParameter)dtm;
                var document = System.Xml.Linq.XElement.Parse(parameters.GetParameters(string.Empty));
                foreach (var e in document.Descendants()) if (e.Name.LocalName == "PortName") e.Value = Port;
                parameters.SetParameters(string.Empty, document.ToString());
            }
            if (communication != null) Check(idtm.SetCommunication(communication), "SetCommunication");
            m_dtms[systemTag] = dtm;
            return dtm;
        }

        private string m_scanResponse;

        /// <summary>Topology scan through the channel; the first address found becomes the device DTM's address.</summary>
        public int Scan(IFdtCommunication channel, string saveFile, object dtm)
        {
            string invokeId = Guid.NewGuid().ToString("D");
            if (!((IFdtChannelSubTopology)channel).ScanRequest(invokeId, string.Empty)) { Console.Error.WriteLine("scan not started"); return 1; }
            var watch = System.Diagnostics.Stopwatch.StartNew();
            while ((m_scanResponse == null || !m_scanResponse.Contains("resultState=\"final\"")) && watch.Elapsed.TotalSeconds < 120) { Application.DoEvents(); System.Threading.Thread.Sleep(50); }
            if (m_scanResponse == null) { Console.Error.WriteLine("no scan response"); return 1; }
            var doc = new XmlDocument();
            doc.LoadXml(m_scanResponse);
            var address = doc.SelectSingleNode("//*[local-name()='IdAddress']/@*[local-name()='value']");
            if (address == null) return 1;
            string list = "<FDT><DtmDeviceList><DtmDevice systemTag=\"dtm\"><BusAddress address=\"" + System.Security.SecurityElement.Escape(address.Value) + "\"/></DtmDevice></DtmDeviceList></FDT>";
            Console.WriteLine(((IFdtChannelSubTopology2)channel).SetChildrenAddresses(list));
            if (saveFile != null) Save(dtm, saveFile);
            return 0;
        }

        // IDtmScanEvents
        public void OnScanResponse(string invokeId, string response) { m_scanResponse = response; Console.WriteLine(response); }

        public void Save(object dtm, string file)
        {
            var stream = new MemoryComStream(new byte[0]);
            ((UCOMIPersistStreamInit)dtm).Save(stream, true);
            File.WriteAllBytes(file, stream.ToArray());
        }

        private static void Check(bool ok, string call) { if (!ok) throw new InvalidOperationException(call + " failed"); }

        public static List<FunctionEntry> Functions(string xml)
        {
            var list = new List<FunctionEntry>();
            var doc = new XmlDocument();
            doc.LoadXml(xml);
            foreach (XmlElement e in doc.GetElementsByTagName("Function"))
                list.Add(new FunctionEntry { Id = int.Parse(e.GetAttribute("functionId")), Name = e.GetAttribute("name"), ProgId = e.GetAttribute("progId"), Default = e.GetAttribute("default") == "true" });
            return list;
        }

        public static int DefaultFunction(string xml)
        {
            var all = Functions(xml);
            var d = all.Find(f => f.Default) ?? all.Find(f => f.ProgId.Length > 0);
            if (d == null) throw new InvalidOperationException("The DTM offers no function with a user interface");
            return d.Id;
        }

        // IFdtContainer
        public bool LockDataSet(string systemTag) { return true; }
        public bool UnlockDataSet(string systemTag) { return true; }
        public bool OpenActiveXRequest(string systemTag, string functionCall) { return false; }
        public bool CloseActiveXRequest(string systemTag, string invokeId) { return true; }
        public void OnFunctionChanged(string systemTag) { }
        public string UserDialog(string systemTag, string userMessage) { MessageBox.Show(userMessage, systemTag); return string.Empty; }

        // IFdtTopology
        public string GetParentNodes(string systemTag) { return string.Empty; }
        public object GetDtmForSystemTag(string systemTag) { object d; return m_dtms.TryGetValue(systemTag, out d) ? d : null; }
        public bool ReleaseDtmForSystemTag(string systemTag) { return m_dtms.ContainsKey(systemTag); }
        public string GetDtmInfoList() { return string.Empty; }
    }

    /// <summary>An IStream over memory: what the frame hands the DTM's persistence.</summary>
    internal sealed class MemoryComStream : UCOMIStream
    {
        private readonly MemoryStream m_stream;
        public MemoryComStream(byte[] data) { m_stream = new MemoryStream(); m_stream.Write(data, 0, data.Length); m_stream.Position = 0; }
        public byte[] ToArray() { return m_stream.ToArray(); }

        public void Read(byte[] pv, int cb, IntPtr pcbRead)
        {
            int n = m_stream.Read(pv, 0, cb);
            if (pcbRead != IntPtr.Zero) Marshal.WriteInt32(pcbRead, n);
        }
        public void Write(byte[] pv, int cb, IntPtr pcbWritten)
        {
            m_stream.Write(pv, 0, cb);
            if (pcbWritten != IntPtr.Zero) Marshal.WriteInt32(pcbWritten, cb);
        }
        public void Seek(long dlibMove, int dwOrigin, IntPtr plibNewPosition)
        {
            long p = m_stream.Seek(dlibMove, (SeekOrigin)dwOrigin);
            if (plibNewPosition != IntPtr.Zero) Marshal.WriteInt64(plibNewPosition, p);
        }
        public void SetSize(long libNewSize) { m_stream.SetLength(libNewSize); }
        public void CopyTo(UCOMIStream pstm, long cb, IntPtr pcbRead, IntPtr pcbWritten) { throw new NotSupportedException(); }
        public void Commit(int grfCommitFlags) { }
        public void Revert() { }
        public void LockRegion(long libOffset, long cb, int dwLockType) { }
        public void UnlockRegion(long libOffset, long cb, int dwLockType) { }
        public void Stat(out System.Runtime.InteropServices.STATSTG pstatstg, int grfStatFlag) { pstatstg = new System.Runtime.InteropServices.STATSTG { cbSize = m_stream.Length, type = 2 }; }
        public void Clone(out UCOMIStream ppstm) { ppstm = new MemoryComStream(m_stream.ToArray()); }
    }
}
