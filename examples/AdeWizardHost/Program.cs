// The shortest host of the frame add-in 048 (ALROTRA.Wizard): the Ade frame's part and no more, as
// examples/FdtFrame is the FDT frame's part for the DTMs. It finds the DTM classes by [ProgId] with
// FdtFrame's registry, makes one catalogue entry (IDtmProxy) per DTM class from the DTM's
// Xml\DTMInformation.<ProgId>.xml, and hands 048 the Ade services through an ISite. It runs the wizard
// in order in one Form with Back and Next: DtmCatalogSupport's communication DTMs -> SelectCommDTMControl
// -> the device DTMs on a bus category of the one chosen -> SelectDeviceDTMControl -> OpenCommUIControl
// with the communication DTM's function 9 control (the wizard layout), the chosen device DTM added below
// its channel as FdtFrame adds it. --list prints the filtered lists instead; each --filter is one entry of
// the wizard's ProgId filter configuration (LEWizard.ProgIdFilterConfigurationList).
//
//   AdeWizardHost [--list] [--filter <pattern>]... [--dir <folder>]...
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using System.Xml.Linq;
using Ade.Components;
using Ade.Fdt.Container;
using Ade.Fdt.Container.XmlWrapper;
using Ade.UIFramework;
using ALROTRA.Wizard;
using FdtFrame;
using Jigfdt.Fdt100;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Wizard.Tests")]

namespace AdeWizardHost
{
    internal static class Program
    {
        [STAThread]
        private static int Main(string[] args)
        {
            var dirs = new List<string>();
            var filters = new List<string>();
            bool list = false;
            for (int i = 0; i < args.Length; i++)
            {
                switch (args[i])
                {
                    case "--list": list = true; break;
                    case "--filter": filters.Add(args[++i]); break;
                    case "--dir": dirs.Add(args[++i]); break;
                    default:
                        Console.Error.WriteLine("usage: AdeWizardHost [--list] [--filter <pattern>]... [--dir <folder>]...");
                        return 2;
                }
            }
            dirs.Add(AppDomain.CurrentDomain.BaseDirectory);
            // The frame's UI thread, as a frame's main window gives it: DTMs take it to post back to.
            System.Threading.SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            var frame = new AdeFrame(dirs, filters);

            if (list)
            {
                var catalog = new DtmCatalogSupport(frame);
                foreach (IDtmProxy comm in catalog.getDtmList(true, null))
                {
                    Print(string.Empty, comm);
                    foreach (IDtmProxy device in catalog.getDtmList(false, comm.BusCategories)) Print("\t", device);
                }
                return 0;
            }
            Application.Run(new WizardForm(frame));
            return 0;
        }

        private static void Print(string indent, IDtmProxy dtm)
        {
            Console.WriteLine("{0}{1}\t{2}\t{3}\t{4}", indent, dtm.ProgId, dtm.Name, dtm.Version, dtm.Vendor);
        }
    }

    /// <summary>The Ade frame's side: the site of 048's components and the services they ask it for.</summary>
    internal sealed class AdeFrame : ISite, IAdeFdtContainer, IDtmCatalog, IAdeConfigurationService, ICommonResourceService2, IUIFramework2
    {
        public readonly ProgIdRegistry Registry;
        public readonly Frame Frame;
        private readonly List<string> m_filters;

        public AdeFrame(IEnumerable<string> dirs, IEnumerable<string> filters)
        {
            Registry = new ProgIdRegistry(dirs);
            Frame = new Frame(Registry);
            m_filters = filters.ToList();
            DtmTypes = Registry.Types.Where(t => typeof(IDtm).IsAssignableFrom(t.Value))
                .Select(t => (IDtmProxy)new DtmProxy(t.Key, t.Value)).ToList();
        }

        // ISite
        public IComponent Component { get { return null; } }
        public IContainer Container { get { return null; } }
        public bool DesignMode { get { return false; } }
        public string Name { get; set; }
        public object GetService(Type serviceType) { return serviceType.IsInstanceOfType(this) ? this : null; }

        // IAdeFdtContainer, IDtmCatalog, IUIFramework2
        public IDtmCatalog DtmCatalog { get { return this; } }
        public IList<IDtmProxy> DtmTypes { get; private set; }
        public object SelectedObject { get; set; }

        /// <summary>The wizard's ProgId patterns, one entry each; null when none is given, as when nothing is stored.</summary>
        public object ReadConfiguration(string key)
        {
            if (key != "LEWizard.ProgIdFilterConfigurationList" || m_filters.Count == 0) return null;
            return m_filters.Select(f => new WizardProgIdFilterConfigurationList { ProgIdFilterProperty = f }).ToArray();
        }

        /// <summary>"Key@ResourceSet": the key's text in the resource set of that name, from the assembly that ships it.</summary>
        public string GetString(string name)
        {
            int at = name.LastIndexOf('@');
            string set = name.Substring(at + 1);
            Assembly assembly = AppDomain.CurrentDomain.GetAssemblies()
                .First(a => !a.IsDynamic && a.GetManifestResourceNames().Contains(set + ".resources"));
            return new ResourceManager(set, assembly).GetString(name.Substring(0, at));
        }
    }

    /// <summary>
    /// A DTM class in the frame's catalogue: name, version, vendor, device types and bus categories from
    /// Xml\DTMInformation.&lt;ProgId&gt;.xml beside its assembly; a DTM with channels is a communication DTM.
    /// </summary>
    internal sealed class DtmProxy : IDtmProxy
    {
        private sealed class BusCategory : IBusCategory
        {
            public BusCategory(string value) { BusCategoryValue = value; }
            public string BusCategoryValue { get; private set; }
        }

        public DtmProxy(string progId, Type type)
        {
            ProgId = progId;
            DtmType = typeof(IDtmChannel).IsAssignableFrom(type) ? DtmType.Comm : DtmType.Device;
            XElement[] info = XDocument.Load(Path.Combine(Path.GetDirectoryName(type.Assembly.Location), "Xml", "DTMInformation." + progId + ".xml"))
                .Descendants().ToArray();
            XElement version = info.First(e => e.Name.LocalName == "DtmInfo").Elements().First(e => e.Name.LocalName == "VersionInformation");
            Name = (string)version.Attribute("name");
            Version = (string)version.Attribute("version");
            Vendor = (string)version.Attribute("vendor");
            DeviceType = (string)info.First(e => e.Name.LocalName == "DtmDeviceType").Attribute("deviceTypeInformation");
            BusCategories = new ReadOnlyCollection<IBusCategory>(info.Where(e => e.Name.LocalName == "BusCategory")
                .Select(e => (string)e.Attribute("busCategory")).Distinct().Select(v => (IBusCategory)new BusCategory(v)).ToList());
        }

        public string ProgId { get; private set; }
        public string Name { get; private set; }
        public string Version { get; private set; }
        public string Vendor { get; private set; }
        /// <summary>The first device type of the DTM information: the one the frame's InitNew takes.</summary>
        public string DeviceType { get; private set; }
        /// <summary>The DTM information names no icon: the wizard shows its empty one.</summary>
        public Icon Icon { get { return null; } }
        public DtmType DtmType { get; private set; }
        public bool IsUserCatalogObject { get { return true; } }
        public ReadOnlyCollection<IBusCategory> BusCategories { get; private set; }
        /// <summary>A catalogue entry stands in no topology: no parent, no children.</summary>
        public IDtmProxy ParentDtm { get { return null; } }
        public ReadOnlyCollection<IDtmProxy> DtmChildren { get { return new ReadOnlyCollection<IDtmProxy>(new IDtmProxy[0]); } }
        public void InvokeDefaultStandardFunction() { throw new NotSupportedException("A catalogue entry has no DTM instance to open."); }
    }

    /// <summary>The wizard in one Form: the page's issue as its title, the page, Back and Next.</summary>
    internal sealed class WizardForm : Form
    {
        private const string WizardFunctionCall = "<FDT xmlns=\"x-schema:DTMFunctionCallSchema.xml\" xmlns:fn=\"x-schema:DTMFunctionsSchema.xml\"><FDTFunctionCall fn:functionId=\"9\"/></FDT>";

        public readonly SelectCommDTMControl CommPage;
        public readonly SelectDeviceDTMControl DevicePage;
        public readonly OpenCommUIControl CommUIPage;
        public readonly Button BackButton = new Button { Text = "< Back" };
        public readonly Button NextButton = new Button { Text = "Next >" };
        private readonly AdeFrame m_frame;
        private readonly DtmCatalogSupport m_catalog;
        private readonly Control[] m_pages;
        private readonly Label m_issue = new Label { Dock = DockStyle.Top, Height = 32, TextAlign = ContentAlignment.MiddleLeft };
        private readonly Panel m_pagePanel = new Panel { Dock = DockStyle.Fill };
        private readonly FlowLayoutPanel m_buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
        private IDtmProxy m_comm;
        private IDtmActiveXControl m_commControl;

        public WizardForm(AdeFrame frame)
        {
            m_frame = frame;
            m_catalog = new DtmCatalogSupport(frame);
            CommPage = new SelectCommDTMControl(frame);
            DevicePage = new SelectDeviceDTMControl(frame);
            CommUIPage = new OpenCommUIControl(frame);
            m_pages = new Control[] { CommPage, DevicePage, CommUIPage };
            Text = "ALROTRA.Wizard";
            Width = 1000;
            Height = 700;
            m_issue.Font = new Font(Font.FontFamily, 12f, FontStyle.Bold);
            m_buttons.Controls.Add(NextButton);
            m_buttons.Controls.Add(BackButton);
            Controls.Add(m_pagePanel);
            Controls.Add(m_issue);
            Controls.Add(m_buttons);
            BackButton.Click += (s, e) => ShowPage(PageIndex - 1);
            NextButton.Click += (s, e) => Next();
            FormClosing += (s, e) => Release();

            CommPage.InitializeAndFillCommDTMList(m_catalog.getDtmList(true, null));
            ShowPage(0);
        }

        public int PageIndex { get; private set; }

        private void Next()
        {
            if (PageIndex == 0)
            {
                m_comm = CommPage.getSelectedDTM();
                if (m_comm == null) return;
                DevicePage.InitializeAndFillDeviceDTMList(m_catalog.getDtmList(false, m_comm.BusCategories));
            }
            else
            {
                IDtmProxy device = DevicePage.getSelectedDTM();
                if (device == null) return;
                Control control = OpenCommUI((DtmProxy)m_comm, (DtmProxy)device);
                // The page takes the control's own (larger) size.
                ClientSize = new Size(Math.Max(ClientSize.Width, control.Width), Math.Max(ClientSize.Height, control.Height + m_issue.Height + m_buttons.Height));
                CommUIPage.InitializeView(control);
            }
            ShowPage(PageIndex + 1);
        }

        /// <summary>
        /// As FdtFrame starts them: the communication DTM, the device DTM below its channel, then the
        /// communication DTM's function 9 control, Init'ed with that DTM.
        /// </summary>
        private Control OpenCommUI(DtmProxy comm, DtmProxy device)
        {
            Release();
            object commDtm = m_frame.Frame.Start(comm.ProgId, "comm", comm.DeviceType, null, null);
            var channel = (IFdtCommunication)((IDtmChannel)commDtm).GetChannels()[0];
            m_frame.Frame.Start(device.ProgId, "dtm", device.DeviceType, null, channel);
            ((IFdtChannelSubTopology)channel).OnAddChild("dtm");
            var control = (Control)m_frame.Registry.Create(((IDtmActiveXInformation)commDtm).GetActiveXProgId(WizardFunctionCall));
            m_commControl = (IDtmActiveXControl)control;
            m_commControl.Init(Guid.NewGuid().ToString("D"), WizardFunctionCall, (IDtm)commDtm);
            return control;
        }

        private void Release()
        {
            if (m_commControl != null) m_commControl.PrepareToRelease();
            m_commControl = null;
        }

        private void ShowPage(int page)
        {
            PageIndex = page;
            m_pagePanel.Controls.Clear();
            m_pages[page].Dock = DockStyle.Fill;
            m_pagePanel.Controls.Add(m_pages[page]);
            m_issue.Text = ((ISelectControl)m_pages[page]).Issue;
            BackButton.Enabled = page > 0;
            NextButton.Enabled = page < m_pages.Length - 1;
        }
    }
}
