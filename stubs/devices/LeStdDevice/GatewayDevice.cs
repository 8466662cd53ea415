// Device stand-in (stubs/devices): the gateway of an RS-family safety laser scanner, an RSL 400 (e.g. RSL 420)
// or an RSL 200 (e.g. RSL 210), behind LanDevice's EmbGW frames. Each frame carries an EmbGW2 telegram
// (094: header length 4, destination, source, type, data); the answers:
//   0x01 connect (ConnDat XML)              -> 0x02 with the ConnDat of the session it opened
//   0x2B system info (the DTM's heartbeat)  -> 0x2C "family;type;oem;serial;mac;sw;desc"
//   0x1F user level change (u32 level)      -> 0x20 challenge (level 0 needs none: 0x22)
//   0x21 response to the challenge          -> 0x22 if it is MD5(MD5(level | password UTF-16LE) | challenge), else 0x23
//   (connections and user level changes go to the access log, 0x0036; 0x0104 changes the password of a level
//   up to the one logged in, 0x014E deletes a configuration image or empties the access or error log)
//   0x32 RS command (u16 command, 2 reserved, data) -> command + 1 (a few RSL 400 types: the command), SB1, SB2,
//                                                      data (SB1 bit 0: refused)
// The RS commands it knows are answered from its identity, its history, its state (the measured contour and the
// monitored field pair, 0x0024), its operating mode (0x014A: 1 safe operation, 2 simulation, whose field pair
// 0x014C selects) and the configuration images it keeps (a download is kept and returned on upload;
// one it cannot take or give is refused, SB1 bit 0); any other command is acknowledged without data.
// Identity: the start options (family, type, serial, a password per user level, the features it reports, e.g.
// SimMod); version, MAC address and history: gateway.txt beside it.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Linq;
using Alrotra.Telegrams.RS.Base.Constant;
using Telnelin.Compress;
using Telnelin.Interop;
using Telnelin.RS6045.Telegrams;

namespace LeStdDevice
{
    public class GatewayDevice
    {
        private const byte ClientAddress = 0x0A;   // the TCP connection's address the gateway hands out
        private readonly string m_family, m_type, m_serial;
        private readonly Dictionary<uint, string> m_passwords;
        private readonly string[] m_features;
        private readonly Dictionary<string, string> m_data = new Dictionary<string, string>();
        private readonly List<string[]> m_errors = new List<string[]>(), m_events = new List<string[]>();
        // The access log: per connection and per user level change, the access id (the level granted, 0 when none
        // was), the operating seconds and the ConnDat XML of the connection.
        private readonly List<byte[]> m_accesses = new List<byte[]>();
        private byte[] m_connectData = new byte[0];
        private readonly Dictionary<string, XElement> m_images = new Dictionary<string, XElement>();
        // The zip passwords of the telegram sets: the Pluto's downloads (037) and both DTMs' uploads (067).
        private const string PlutoConfigPassword = "<config-password>", UploadPassword = "<ARCHIVE_PASSWORD>";
        private readonly object m_lock = new object();
        // An RSL 400 answers these telegram types (067's TelegramTypes: event log, factory reset, position sensor
        // calibration, shock acknowledge, LED overwrite) under the request's own code; everything else is command + 1.
        private static readonly ushort[] s_sameCodeRsl400 = { 0x0038, 0x014E, 0x026E, 0xFF10, 0xFF12 };
        private readonly byte[] m_challenge = new byte[16];
        // Protection function A's bank (high nibble) and first field pair (low nibble) in the state image, and the
        // counter of its monitored field pair in the measured contour's info bytes.
        private const byte SelectedFieldPairA = 0x01, MonitoredCounterA = 1;
        // The operating mode (1 safe operation, 2 simulation) and the field pair (RSL 200: field record) selected for
        // the simulation, which protection function A monitors while it runs.
        private byte m_opMode = 1, m_simulatedFieldPair = SelectedFieldPairA;
        private uint m_requestedLevel, m_level, m_scanNo;
        private System.Threading.Timer m_udpTimer;

        public GatewayDevice(string family, string type, string serial, Dictionary<uint, string> passwords, string dataFile, params string[] features)
        {
            m_family = family;
            m_type = type;
            m_serial = serial;
            m_passwords = passwords;
            m_features = features;
            foreach (string line in File.ReadAllLines(dataFile))
            {
                string[] kv = line.Split(new[] { '=' }, 2);
                if (line.StartsWith("#") || kv.Length < 2)
                    continue;
                if (kv[0] == "error")
                    m_errors.Add(kv[1].Split(';'));
                else if (kv[0] == "event")
                    m_events.Add(kv[1].Split(';'));
                else
                    m_data[kv[0]] = kv[1];
            }
        }

        private bool IsPluto { get { return m_family == "RSL 200"; } }

        /// <summary>One EmbGW2 telegram in, its answer out.</summary>
        public byte[] Answer(byte[] telegram)
        {
            lock (m_lock)
            {
                byte type = telegram[3];
                byte[] data = telegram.Skip(telegram[0]).ToArray();
                byte replyType;
                byte[] reply;
                switch (type)
                {
                    case 0x01:
                        replyType = 0x02;
                        reply = data;
                        m_connectData = data;
                        LogAccess(0);
                        Console.WriteLine("connect " + Encoding.UTF8.GetString(data));
                        break;
                    case 0x2B:
                        replyType = 0x2C;
                        reply = Encoding.ASCII.GetBytes(string.Join(";", m_family, m_type, "LE", m_serial, m_data["mac"], m_data["version"], m_data["description"]));
                        break;
                    case 0x1F:
                        m_requestedLevel = BitConverter.ToUInt32(data, 0);
                        new Random().NextBytes(m_challenge);
                        replyType = (byte)(m_requestedLevel == 0 ? 0x22 : 0x20);
                        if (m_requestedLevel == 0)
                            m_level = 0;
                        reply = m_requestedLevel == 0 ? new byte[0] : m_challenge;
                        Console.WriteLine("user level " + m_requestedLevel + " requested");
                        break;
                    case 0x21:
                        replyType = (byte)(Authentic(data) ? 0x22 : 0x23);
                        reply = new byte[0];
                        LogAccess(replyType == 0x22 ? m_requestedLevel : 0);
                        if (replyType == 0x22)
                            m_level = m_requestedLevel;
                        Console.WriteLine(replyType == 0x22 ? "user level " + m_requestedLevel + " granted" : "wrong password");
                        break;
                    case 0x32:
                        ushort command = BitConverter.ToUInt16(data, 0);
                        replyType = type;
                        reply = Command(command, data.Skip(4).ToArray());
                        break;
                    default:
                        replyType = type;
                        reply = new byte[0];
                        break;
                }
                return new byte[] { 4, ClientAddress, telegram[1], replyType }.Concat(reply).ToArray();
            }
        }

        private bool Authentic(byte[] response)
        {
            string password;
            if (!m_passwords.TryGetValue(m_requestedLevel, out password))
                return false;
            using (MD5 md5 = MD5.Create())
            {
                byte[] levelPassword = md5.ComputeHash(BitConverter.GetBytes(m_requestedLevel).Concat(Encoding.Unicode.GetBytes(password)).ToArray());
                return md5.ComputeHash(levelPassword.Concat(m_challenge).ToArray()).SequenceEqual(response);
            }
        }

        /// <summary>An RS command: the reply holds command + 1, the two status bytes and the data.</summary>
        private byte[] Command(ushort command, byte[] data)
        {
            Console.WriteLine("command 0x{0:X4} ({1} bytes)", command, data.Length);
            byte[] body;
            byte status = 0;
            try
            {
                switch (command)
                {
                    case 0x0006: body = SharpZip.CompressData(Identity().ToString(SaveOptions.DisableFormatting), "DeviceIdent.xml", FwConstants.ZPW); break;
                    case 0x0020: body = Contour(BitConverter.ToUInt16(data, 0), BitConverter.ToUInt16(data, 2), BitConverter.ToUInt16(data, 4)); break;
                    case 0x0024: body = MonitoredFieldPair(data); break;
                    case 0x0030: body = Xml(DeviceStates()); break;
                    case 0x0032: body = Xml(HourCounter()); break;
                    case 0x0034: body = ErrorLog(); break;
                    case 0x0036: body = m_accesses.SelectMany(e => e).ToArray(); break;
                    case 0x0038: body = EventLog(); break;
                    case 0x0104: body = ChangePassword(data); break;
                    case 0x014E: body = DeleteFile(data); break;
                    case 0x014A: body = ActivateOpMode(data); break;
                    case 0x014C: body = SimulateSelection(data); break;
                    case 0x02A4: body = Xml(new XElement("ExtShockFeature", new XElement("CurrentStatus", m_data["extShockStatus"]))); break;
                    case 0x010A: case 0x010C: case 0x0112: case 0x0118: body = KeepImage(command, data); break;
                    case 0x010E: case 0x0114: case 0x011A: body = Image(command); break;
                    default: body = new byte[0]; break;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("refused: " + ex.Message);
                status = 1;
                body = new byte[0];
            }
            ushort answer = (ushort)(!IsPluto && s_sameCodeRsl400.Contains(command) ? command : command + 1);
            return BitConverter.GetBytes(answer).Concat(new byte[] { status, 0 }).Concat(body).ToArray();
        }

        /// <summary>
        /// A configuration download (safety, signed safety, communication, miscellaneous): the zipped
        /// XmlRS5ConfigLayout is kept; safety downloads are answered with what the device took, a plain one
        /// gets the device's signature (which the kept image then carries).
        /// </summary>
        private byte[] KeepImage(ushort command, byte[] data)
        {
            XElement image = XElement.Parse(SharpZip.DecompressData(data, IsPluto ? PlutoConfigPassword : FwConstants.ZPW));
            if (command == 0x010A)
            {
                using (MD5 md5 = MD5.Create())
                    image.SetElementValue("Signature", BitConverter.ToString(md5.ComputeHash(Encoding.UTF8.GetBytes(image.ToString()))).Replace("-", "").Substring(0, 8));
            }
            string kind = command <= 0x010C ? "SafetyConfig" : command == 0x0112 ? "ComConfig" : "MiscConfig";
            m_images[kind] = image;
            if (kind == "MiscConfig" && !IsPluto)
                SendScans();
            Console.WriteLine("{0} kept, crc {1}", kind, (string)image.Element("Crc"));
            if (kind != "SafetyConfig")
                return new byte[0];
            return Xml(new XElement("SafetyConfigOK", new XElement("SerialNumber", m_serial), new XElement("ChecksumConfig", (string)image.Element("Crc")),
                new XElement("ConfigName", Value("SafetyConfig", "ConfigName.R")), new XElement("ConfigTime", (string)image.Element("ConfigTime") ?? "0"),
                new XElement("ConfigTimeDisplay", (string)image.Element("ConfigTimeDisplay")), new XElement("Signature", (string)image.Element("Signature")),
                new XElement("DevName", Value("ComConfig", "DevName.C") ?? m_type)));
        }

        /// <summary>A configuration upload: the image kept (refused while there is none).</summary>
        private byte[] Image(ushort command)
        {
            string kind = command == 0x010E ? "SafetyConfig" : command == 0x0114 ? "ComConfig" : "MiscConfig";
            XElement image;
            if (!m_images.TryGetValue(kind, out image))
                throw new InvalidOperationException(kind + " was never downloaded");
            return SharpZip.CompressData(image.ToString(SaveOptions.DisableFormatting), kind, UploadPassword);
        }

        /// <summary>
        /// The UDP output of a kept RSL 400 miscellaneous configuration: while its UDP format is not inactive, each
        /// second a scan goes to 127.0.0.1 at its destination port (the destination address is this machine): the
        /// extended state image (block 0), then the measured room's beams from its start to its stop beam by its beam
        /// step, in blocks of 2700.
        /// </summary>
        private void SendScans()
        {
            if (m_udpTimer != null)
                m_udpTimer.Dispose();
            m_udpTimer = null;
            XElement image = m_images["MiscConfig"];
            Func<string, string> value = item => image.Elements("Parameter").Where(p => ((string)p.Attribute("name") ?? "").StartsWith(item + "."))
                .Select(p => (string)p.Element("Value")).FirstOrDefault();
            string format = value("UDPFormat"), port = value("DestinationPort");
            if (format == null || format == "inactive" || port == null)
                return;
            Console.WriteLine("UDP {0} to 127.0.0.1:{1}", format, port);
            Func<string, string, ushort> number = (item, otherwise) => ushort.Parse(value(item) ?? otherwise, CultureInfo.InvariantCulture);
            ushort start = number("StartBeamIndex", "0"), stop = number("StopBeamIndex", "5399"), step = Math.Max((ushort)1, number("BeamStep", "1"));
            var udp = new UdpClient();
            m_udpTimer = new System.Threading.Timer(state =>
            {
                lock (m_lock)
                {
                    uint scan = ++m_scanNo;
                    var head = new UdpExtStateImageType1 { Header1 = new Header1(), Header2 = new Header2(), ID = 1, BlockNo = 0, ScanNo = scan,
                        StateImage1 = new StateImageType1 { OperationMode = m_opMode, _Bits = StateImage().Skip(2).ToArray() },
                        BeamDescription = new BeamDescription { Start = start, Stop = stop, Resolution = step } };
                    byte[] contour = Contour(start, stop, step);
                    int count = (contour.Length - 32) / 4;
                    var blocks = new List<byte[]> { BufferSerialization.Serialize(head) };
                    for (ushort block = 1; (block - 1) * 2700 < count; block++)
                    {
                        var packet = new UdpBeamPacket { Header1 = new Header1(), Header2 = new Header2(), ID = 1, BlockNo = block, ScanNo = scan, Beams = new Beam[2700] };
                        for (int i = 0, beam = (block - 1) * 2700; i < 2700; i++, beam++)
                            packet.Beams[i] = new Beam { Distance = beam < count ? BitConverter.ToUInt16(contour, 32 + 4 * beam) : (ushort)0 };
                        blocks.Add(BufferSerialization.Serialize(packet));
                    }
                    foreach (byte[] block in blocks)
                        udp.Send(block, block.Length, "127.0.0.1", int.Parse(port, CultureInfo.InvariantCulture));
                }
            }, null, 0, 1000);
        }

        /// <summary>A parameter's value in a kept image (device names: "item.scope...").</summary>
        private string Value(string kind, string name)
        {
            XElement image;
            if (!m_images.TryGetValue(kind, out image))
                return null;
            return image.Elements("Parameter").Where(p => (string)p.Attribute("name") == name).Select(p => (string)p.Element("Value")).FirstOrDefault();
        }

        private string Crc(string kind)
        {
            XElement image;
            return m_images.TryGetValue(kind, out image) ? (string)image.Element("Crc") : string.Empty;
        }

        private static byte[] Xml(XElement content)
        {
            return Encoding.UTF8.GetBytes(content.ToString(SaveOptions.DisableFormatting));
        }

        private uint Number(string key)
        {
            return uint.Parse(m_data[key], CultureInfo.InvariantCulture);
        }

        private XElement Identity()
        {
            string[] version = m_data["version"].Split('.');
            var fwVersion = new XElement(IsPluto ? "EvalUnitFwVersion" : "FwVersion",
                new XElement("Major", version[0]), new XElement("Minor", version[1]), new XElement("Build", version[2]), new XElement("String", m_data["version"]));
            var ident = new XElement("DeviceIdent",
                new XElement("ComConfig", new XElement("DevName", m_type), new XElement("DevDescription", m_data["description"]),
                    new XElement("DHCP", "false"), new XElement("IpAdr", "127.0.0.1"), new XElement("IpSubnetMask", "255.0.0.0")),
                new XElement("DevFamily", m_family), new XElement("DevType", m_type), new XElement("OemId", "LE"),
                new XElement("EthMac", m_data["mac"]), new XElement("HwVersion", m_data["hardware"]), fwVersion,
                new XElement("ChecksumConfig", Crc("SafetyConfig")), new XElement("ChecksumMisc", Crc("MiscConfig")), new XElement("ChecksumComm", Crc("ComConfig")),
                new XElement("ConfigName", Value("SafetyConfig", "ConfigName.R") ?? string.Empty), new XElement("MachineId", Value("SafetyConfig", "MachineId.R") ?? string.Empty));
            XElement safety;
            if (m_images.TryGetValue("SafetyConfig", out safety))
                ident.Add(new XElement("ConfigTime", (string)safety.Element("ConfigTime")), new XElement("ConfigTimeDisplay", (string)safety.Element("ConfigTimeDisplay")),
                    new XElement("Signature", (string)safety.Element("Signature")));
            if (m_features.Length > 0)
                ident.Add(new XElement("Features", m_features.Select(f => new XElement(f, "true"))));
            if (IsPluto)
                ident.Add(new XElement("EvalUnitSnr", m_serial), new XElement("MeasHeadSnr", m_serial + "M"), new XElement("MeasHeadFwVersion", m_data["version"]));
            else
                ident.Add(new XElement("ConBoxSnr", m_serial), new XElement("StatorSnr", m_serial + "S"), new XElement("InterfCpuFwVersion", m_data["version"]));
            return ident;
        }

        /// <summary>The field pair protection function A monitors: the simulated one while the simulation runs.</summary>
        private byte SelectedFieldPair { get { return m_opMode == 2 ? m_simulatedFieldPair : SelectedFieldPairA; } }

        /// <summary>
        /// The 20-byte state image: type, operating mode, the bits; protection function A active with its fields free
        /// and its selected field pair (RSL 200: the selected field record, a 16-bit number at the same place).
        /// </summary>
        private byte[] StateImage()
        {
            var image = new byte[20];
            image[0] = (byte)(IsPluto ? 21 : 1);
            image[1] = m_opMode;
            BitConverter.GetBytes(++m_scanNo).CopyTo(image, 8);
            image[12] = (byte)(IsPluto ? SelectedFieldPair & 0x0F : 0xE0);
            image[13] = (byte)(IsPluto ? 0 : SelectedFieldPair);
            image[15] = 0xF0;
            return image;
        }

        /// <summary>An operating mode change (ActivateOpMode XML: OpMode 2 starts the simulation, 1 returns to safe operation).</summary>
        private byte[] ActivateOpMode(byte[] data)
        {
            byte mode = (byte)(uint)XElement.Parse(Encoding.UTF8.GetString(data).TrimStart('\uFEFF')).Element("OpMode");
            if (mode != 1 && mode != 2)
                throw new InvalidOperationException("operating mode " + mode + " is not known");
            m_opMode = mode;
            Console.WriteLine(mode == 2 ? "simulation active" : "safe operation");
            return new byte[0];
        }

        /// <summary>
        /// The simulation's field pair: the RSL 400's bank and field pair (SimulateSelBankFp XML: ProtSet, Bank, Fp,
        /// ProtMod), or the RSL 200's field record (SimulateSelection XML: FieldRecord, PinCount).
        /// </summary>
        private byte[] SimulateSelection(byte[] data)
        {
            XElement selection = XElement.Parse(Encoding.UTF8.GetString(data).TrimStart('\uFEFF'));
            if (selection.Element("Fp") != null)
            {
                m_simulatedFieldPair = (byte)(((uint)selection.Element("Bank") & 0x0F) << 4 | ((uint)selection.Element("Fp") & 0x0F));
                Console.WriteLine("simulated field pair {0}.{1} of protective function {2} ({3})", (uint)selection.Element("Bank"),
                    (uint)selection.Element("Fp"), (string)selection.Element("ProtSet"), (string)selection.Element("ProtMod"));
                return new byte[0];
            }
            m_simulatedFieldPair = (byte)((uint)selection.Element("FieldRecord") & 0x0F);
            Console.WriteLine("simulated field pair {0} ({1} pins)", m_simulatedFieldPair, (uint)selection.Element("PinCount"));
            return new byte[0];
        }

        private XElement DeviceStates()
        {
            var states = new XElement("DeviceStates", new XElement("StateImageData", Convert.ToBase64String(StateImage())), new XElement("CoverState", "clean"));
            string[] leds = IsPluto ? new[] { "LED1R", "LED1G", "LED2", "LED3", "LED4B", "LED4G", "LED5Y", "LED5G" } : new[] { "LED1", "LED2", "LED3", "LED4", "LED5", "LED6", "LED7", "LED8" };
            foreach (string led in leds)
                states.Add(new XElement(led, new XElement("State", led == "LED1G" || led == "LED1" ? "led_on" : "led_off")));
            for (int i = 0; i < 4; i++)
                states.Add(new XElement("LedCycleTime" + i, 250 * (i + 1)));
            states.Add(new XElement("Display", new XElement("Text", m_data["display"])));
            return states;
        }

        /// <summary>The RSL 400's counter names and the RSL 200's (the diagnosis list both views share reads the latter).</summary>
        private XElement HourCounter()
        {
            return new XElement("HourCounter", new XElement("SystemSeconds", Number("systemSeconds")), new XElement("LaserSeconds", Number("laserSeconds")),
                new XElement("EvalUnitSystemSeconds", Number("systemSeconds")), new XElement("MeasHeadMotorSeconds", Number("motorSeconds")),
                new XElement("MeasHeadLaserSeconds", Number("laserSeconds")));
        }

        /// <summary>
        /// A factory reset's file deletion (DeleteFile XML: Location, Name): a configuration name drops the kept
        /// image, the logs' power-off files (AccessPowerOff.dat, ErrorPowerOff.dat) empty the access or error log.
        /// </summary>
        private byte[] DeleteFile(byte[] data)
        {
            string name = (string)XElement.Parse(Encoding.UTF8.GetString(data).TrimStart('\uFEFF')).Element("Name");
            if (name == "AccessPowerOff.dat")
                m_accesses.Clear();
            else if (name == "ErrorPowerOff.dat")
                m_errors.Clear();
            else if (m_images.Remove(name) && name == "MiscConfig" && m_udpTimer != null)
                m_udpTimer.Dispose();
            Console.WriteLine("deleted " + name);
            return new byte[0];
        }

        /// <summary>A password change (ChangePwd XML: UserLevel, Pwd) for a level up to the one logged in; refused above it.</summary>
        private byte[] ChangePassword(byte[] data)
        {
            XElement change = XElement.Parse(Encoding.UTF8.GetString(data).TrimStart('\uFEFF'));
            uint level = (uint)change.Element("UserLevel");
            if (level > m_level)
                throw new InvalidOperationException("user level " + level + " is above the one logged in");
            m_passwords[level] = (string)change.Element("Pwd");
            Console.WriteLine("password of user level " + level + " changed");
            return new byte[0];
        }

        /// <summary>An access log entry: length, access id, operating seconds, the connection's ConnDat XML (length, UTF-8).</summary>
        private void LogAccess(uint accessId)
        {
            byte[] entry = BitConverter.GetBytes(accessId).Concat(BitConverter.GetBytes(Number("systemSeconds")))
                .Concat(BitConverter.GetBytes((uint)m_connectData.Length)).Concat(m_connectData).ToArray();
            m_accesses.Add(BitConverter.GetBytes((uint)entry.Length + 4).Concat(entry).ToArray());
        }

        /// <summary>Entries "id;protection function;count;operating seconds;text": length, id (5 ASCII), count, function, CPU, seconds, text.</summary>
        private byte[] ErrorLog()
        {
            var log = new MemoryStream();
            foreach (string[] e in m_errors)
            {
                byte[] text = Encoding.ASCII.GetBytes(e[4]);
                byte[] entry = Encoding.ASCII.GetBytes(e[0]).Concat(BitConverter.GetBytes(uint.Parse(e[2])))
                    .Concat(BitConverter.GetBytes(ushort.Parse(e[1]))).Concat(BitConverter.GetBytes((ushort)1))
                    .Concat(BitConverter.GetBytes(uint.Parse(e[3]))).Concat(BitConverter.GetBytes((uint)text.Length)).Concat(text).ToArray();
                log.Write(BitConverter.GetBytes((uint)entry.Length + 4), 0, 4);
                log.Write(entry, 0, entry.Length);
            }
            return log.ToArray();
        }

        /// <summary>Events "operating seconds": length, seconds, one image before and one after the trigger.</summary>
        private byte[] EventLog()
        {
            var log = new MemoryStream();
            foreach (string[] e in m_events)
            {
                byte[] entry = BitConverter.GetBytes(uint.Parse(e[0])).Concat(BitConverter.GetBytes((ushort)1)).Concat(BitConverter.GetBytes((ushort)1))
                    .Concat(StateImage()).Concat(StateImage()).ToArray();
                log.Write(BitConverter.GetBytes((uint)entry.Length + 4), 0, 4);
                log.Write(entry, 0, entry.Length);
            }
            return log.ToArray();
        }

        /// <summary>
        /// The monitored field pair of protection function A (RSL 400; the RSL 200's field record), as the state image
        /// selects it: the state words (bank, field pair, the counter the measured contour reports), the request's
        /// protection function (reserved on the RSL 200), start, stop and resolution, then per beam the protective and
        /// warning field radius (mm) of the pair in the kept safety configuration (0 while none was downloaded) and
        /// their attributes (no reference contour): 6 bytes a beam, 8 on the RSL 200 (a second warning field, none here).
        /// </summary>
        private byte[] MonitoredFieldPair(byte[] data)
        {
            ushort start = BitConverter.ToUInt16(data, 2), stop = BitConverter.ToUInt16(data, 4), resolution = Math.Max((ushort)1, BitConverter.ToUInt16(data, 6));
            string pair = (IsPluto ? ".FR:" : ".FP:") + (SelectedFieldPair & 0x0F) + "[";
            ushort[] pf = Radii("PFCont", pair), wf = Radii("WFCont", pair);
            uint state = (uint)(IsPluto ? SelectedFieldPair & 0x0F : SelectedFieldPair) << 24 | (uint)MonitoredCounterA << 8;
            var record = new MemoryStream();
            byte[] head = BitConverter.GetBytes(state).Concat(new byte[4]).Concat(data.Take(2))
                .Concat(new[] { start, stop, resolution }.SelectMany(BitConverter.GetBytes)).ToArray();
            record.Write(head, 0, head.Length);
            for (int i = 0, count = 1 + (stop - start + resolution - 1) / resolution; i < count; i++)
            {
                int beam = start + i * resolution;
                var values = new List<ushort> { beam < pf.Length ? pf[beam] : (ushort)0, beam < wf.Length ? wf[beam] : (ushort)0 };
                if (IsPluto)
                    values.Add(0);
                byte[] entry = values.SelectMany(BitConverter.GetBytes).Concat(new byte[2]).ToArray();
                record.Write(entry, 0, entry.Length);
            }
            return record.ToArray();
        }

        /// <summary>The radius of each beam of a field contour in the kept safety configuration (FieldBeams: radius, status, CRC-8 a beam).</summary>
        private ushort[] Radii(string item, string pair)
        {
            XElement image;
            string value = !m_images.TryGetValue("SafetyConfig", out image) ? null : image.Elements("Parameter")
                .Where(p => ((string)p.Attribute("name") ?? "").StartsWith(item + ".") && ((string)p.Attribute("name")).Contains(pair))
                .Select(p => (string)p.Element("Value")).FirstOrDefault();
            byte[] beams = string.IsNullOrEmpty(value) ? new byte[0] : Convert.FromBase64String(value);
            return Enumerable.Range(0, beams.Length / 4).Select(i => BitConverter.ToUInt16(beams, 4 * i)).ToArray();
        }

        /// <summary>
        /// The measured contour of beams start..stop (every resolution-th, and stop): state image, the beam description,
        /// four info bytes, then distance (mm) and attribute per beam: a rectangular room around the scanner.
        /// </summary>
        private byte[] Contour(ushort start, ushort stop, ushort resolution)
        {
            resolution = Math.Max((ushort)1, resolution);
            double delta = IsPluto ? 0.2 : 0.1, first = IsPluto ? 227.6 : 225;
            var contour = new MemoryStream();
            byte[] head = StateImage().Concat(new[] { start, stop, resolution, (ushort)0 }.SelectMany(BitConverter.GetBytes)).Concat(new byte[] { 0, MonitoredCounterA, 0, 0 }).ToArray();
            contour.Write(head, 0, head.Length);
            for (int i = 0, count = 1 + (stop - start + resolution - 1) / resolution; i < count; i++)
            {
                int beam = Math.Min(start + i * resolution, stop);
                double angle = (first - beam * delta) * Math.PI / 180;
                double distance = Math.Min(Math.Abs(3000 / Math.Cos(angle)), Math.Abs(2000 / Math.Sin(angle)));
                contour.Write(BitConverter.GetBytes((ushort)Math.Min(distance, 20000)), 0, 2);
                contour.Write(new byte[2], 0, 2);
            }
            return contour.ToArray();
        }
    }
}
