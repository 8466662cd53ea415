/*
 * Shows a device's identification data in read-only text boxes and can export it as a PDF. The
 * constructor gets its services from the Lookup, applies the current language and builds the
 * toolbar items. When the control gets a parent, it adds those items to the shared toolbar, fills
 * the fields from the identity service's current data and subscribes to data changes. When it
 * loses its parent, it unsubscribes. The print button asks for a file name, then builds the PDF on
 * a pool thread while a modal progress dialog runs. The worker hands filling the document back to
 * the UI thread, writes the file, closes the dialog and opens the file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;

using Telnelin.Common.Utils;
using Telnelin.Documentation;
using Telnelin.I18N;
using Telnelin.LogService;
using Telnelin.RS6045.DeviceIdentityService;
using Telnelin.RS6045UI.Properties;
using Telnelin.Services;
using Telnelin.UIControlLibrary;
using Telnelin.UIControlLibrary.Progress;

using Alrotra.RS.Common;
using Alrotra.Telegrams.RS.Common.Ident;

using Ixmerix.UIControlLibrary;

using iTextSharp.text;
using iTextSharp.text.pdf;

using log4net;
using Telnelin.DevicePool;

namespace Telnelin.RS6045UI.Identification
{
    using Process = System.Diagnostics.Process;
    /// <summary>
    /// Über diese GUI können die Identifikationsdaten des RSL 400 angezeigt werden
    /// </summary>
    public class DeviceIdentDataCtrl : DtmAppContent
    {
        private Lookup m_lookup = null;
        private ToolStripItemList m_toolStripItems = null;
        private LeToolStrip m_toolStripService = null;
        private EventClient m_eventClient = null;

        /// <summary>
        /// Stays null when the Lookup has no ILogService; every logging call checks for that.
        /// </summary>
        private ILog m_logger = null;

        /// <summary>
        /// Source of the data shown when the control is attached; later updates arrive through the
        /// DeviceIdentDataChanged event instead.
        /// </summary>
        private IDeviceIdentityService<IdentParamsRsl400> m_identityService = null;
        /// <summary>
        /// Last non-null data passed to UpdateValues, null until then; GetDesignationByType,
        /// CreatePdf and FillPdf all read it.
        /// </summary>
        private IDeviceIdentityData<IdentParamsRsl400> m_identityData = null;

        private CultureSwitcher m_cultureSwitcher = null;
        private AliasSelector m_aliasSelector = null;

        /// <summary>
        /// Name given to the print button in the shared toolbar.
        /// </summary>
        private const string TOOLSTRIPITEM_NAME_PRINT = "PrintDeviceData";

        /// <summary>
        /// Created on first use and then reused by every print run, so the same dialog is shown and
        /// closed each time.
        /// </summary>
        private ProgressDlg m_progressDlg = null;
        public ProgressDlg ProgressDlg
        {
            get
            {
                // Marquee style because PDF creation reports no progress; Cancel is hidden because
                // the worker offers no way to stop.
                if (m_progressDlg == null)
                {
                    m_progressDlg = new ProgressDlg(m_cultureSwitcher);
                    m_progressDlg.Text = @" ";
                    m_progressDlg.Hinweis.Text = Resources.ResourceManager.GetString("PrintDeviceIdentData", m_cultureSwitcher.Language);
                    m_progressDlg.ProgressBar.Style = ProgressBarStyle.Marquee;
                    m_progressDlg.BtnCancel.Visible = false;
                }

                return m_progressDlg;
            }
        }

        public DeviceIdentDataCtrl(Lookup lookup)
            : base(lookup)
        {
            m_lookup = lookup;

            // Builds the child controls first, so ApplyLanguage below can work on them.
            InitializeComponent();

            if (m_lookup != null)
            {
                // These lookups give the services this control shares with the rest of the
                // application; the toolbar and event client are used without null checks when the
                // parent changes.
                m_toolStripService = m_lookup.LookFor<LeToolStrip>();
                m_eventClient = m_lookup.LookFor<EventClient>();

                m_identityService = m_lookup.LookFor<IDeviceIdentityService<IdentParamsRsl400>>();

                m_cultureSwitcher = m_lookup.LookFor<CultureSwitcher>();
                m_aliasSelector = m_lookup.LookFor<AliasSelector>();

                ILogService logService = m_lookup.LookFor<ILogService>();
                if (logService != null)
                {
                    m_logger = logService.GetLogger(GetType().ToString());
                }
            }

            if (m_cultureSwitcher != null)
            {
                m_cultureSwitcher.ApplyLanguage(this);
            }

            // Runs after the lookups because the button tooltip reads m_cultureSwitcher.
            InitializeToolBar();
        }

        /// <summary>
        /// Attaching and detaching drive the subscription, so the control only reacts to data
        /// changes while it has a parent.
        /// </summary>
        protected override void OnParentChanged(EventArgs e)
        {
            if (Parent != null)
            {
                if (m_toolStripItems != null)
                {
                    m_toolStripService.Items.AddRange(m_toolStripItems.ToArray());
                }

                // Shows the current data before subscribing, so the fields are filled even if no
                // change event ever fires.
                UpdateValues(m_identityService.DeviceIdentData);
                m_eventClient.DeviceIdentDataChanged += new Action<object>(DeviceIdentDataChanged);
            }
            else
            {
                // Removing a newly created delegate works because delegates compare equal by
                // target and method.
                m_eventClient.DeviceIdentDataChanged -= new Action<object>(DeviceIdentDataChanged);
            }
        }

        private void DeviceIdentDataChanged(object obj)
        {
            // If the event delivers some other type, the cast yields null and UpdateValues leaves
            // the fields as they are.
            UpdateValues(obj as IDeviceIdentityData<IdentParamsRsl400>);
        }

        private void UpdateValues(IDeviceIdentityData<IdentParamsRsl400> identityData)
        {
            // A null argument keeps the previously shown values and m_identityData unchanged.
            if (identityData != null)
            {
                m_identityData = identityData;

                m_tbDeviceName.Text = m_identityData.IdentParams.ComConfig.DevName;
                // Must follow the assignment above, since GetDesignationByType reads
                // m_identityData rather than the argument.
                m_tbDeviceType.Text = GetDesignationByType();
                m_tbConBoxSnr.Text = m_identityData.IdentParams.ConBoxSnr;
                m_tbStatorSnr.Text = m_identityData.IdentParams.StatorSnr;
                m_tbFwVersion.Text = m_identityData.IdentParams.FwVersion.VersionString;

                m_tbConfigName.Text = m_identityData.IdentParams.ConfigName;
                m_tbMachineId.Text = m_identityData.IdentParams.MachineId;
                // A raw config time of 0 shows as empty; otherwise the time is converted to local
                // time and formatted with the current language.
                m_tbConfigTime.Text = ((m_identityData.IdentParams.InternalConfigTime == 0) ? string.Empty : m_identityData.IdentParams.ConfigTime.ToLocalTime().ToString(m_cultureSwitcher.Language));
                m_tbSignature.Text = FormatTool.FormatSignature(m_identityData.IdentParams.Signature);
            }
        }


        /// <summary>
        /// Ermittelt die Typenbezeichnung zum aktuellen Geratetyp, gelesen aus dem Pool.
        /// </summary>
        private string GetDesignationByType()
        {
            // Empty is returned when there is no alias selector or data, or when OemId, DevFamily
            // or DevType is empty. OemId is only checked, not passed to the lookup.
            string designation = string.Empty;

            if (m_aliasSelector != null)
            {
                if ((m_identityData != null) && (m_identityData.IdentParams != null) && !(string.IsNullOrEmpty(m_identityData.IdentParams.OemId) || string.IsNullOrEmpty(m_identityData.IdentParams.DevFamily) || string.IsNullOrEmpty(m_identityData.IdentParams.DevType)))
                {
                    XmlDevice device = m_aliasSelector.GetDevice(m_identityData.IdentParams.DevFamily, m_identityData.IdentParams.DevType);

                    if (device != null)
                    {
                        // The `as string` cast gives null, not empty, if the formatted value is
                        // not a string.
                        designation = m_aliasSelector.GetFormattedValue(device, "Designation") as string;
                    }
                }
            }

            return designation;
        }


        /// <summary>
        /// Only builds the item list; OnParentChanged adds it to the shared toolbar. Calling this
        /// again replaces the list with new items.
        /// </summary>
        public void InitializeToolBar()
        {
            LeToolStripButton btn = null;
            m_toolStripItems = new ToolStripItemList(5);

            LeToolStripSeparator sep = new LeToolStripSeparator();
            sep.Name = "Sep2Left";
            sep.Alignment = ToolStripItemAlignment.Left;
            m_toolStripItems.Add(sep);

            btn = new LeToolStripButton();
            btn.Name = TOOLSTRIPITEM_NAME_PRINT;
            btn.ToolTipText = Resources.ResourceManager.GetString("PrintDeviceIdentData", m_cultureSwitcher.Language);
            btn.DisplayStyle = ToolStripItemDisplayStyle.Image;
            btn.Image = Ixmerix.UIControlLibrary.Properties.Resources.Print32;
            btn.Alignment = ToolStripItemAlignment.Left;
            // Starts the PDF export in PrintDeviceIdentData_Click.
            btn.Click += new EventHandler(PrintDeviceIdentData_Click);
            m_toolStripItems.Add(btn);
        }

        /// <summary>
        /// Wenn im Toolbar der Menüpunkt Drucken angeklickt wird, soll ein PDF
        /// erzeugt werden.
        /// </summary>
        private void PrintDeviceIdentData_Click(object sender, EventArgs e)
        {
            string fileName;

            try
            {
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.Title = Resources.ResourceManager.GetString("PrintDeviceIdentData", m_cultureSwitcher.Language);
                saveFileDialog.Filter = "PDF - Portable Document Format (*.pdf)|*.pdf";
                saveFileDialog.FilterIndex = 1;
                saveFileDialog.RestoreDirectory = true;

                // Cancelling the dialog or an empty file name ends the click without doing
                // anything.
                if ((saveFileDialog.ShowDialog() == DialogResult.OK) && (saveFileDialog.FileName.Length > 0))
                {
                    // Copied to a local so the pool-thread lambda captures this one value.
                    fileName = saveFileDialog.FileName;

                    // The PDF is built on a pool thread so the modal progress dialog below can be
                    // shown meanwhile. The dialog is created here, before the worker can close it.
                    ProgressDlg progressDlg = ProgressDlg;
                    ThreadPool.QueueUserWorkItem(new WaitCallback((object o) => CreatePdf(fileName)));
                    progressDlg.ShowDialog(this);
                }
            }
            catch (Exception er)
            {
                // This catch only covers the file dialog and queuing; errors on the worker thread
                // are handled inside CreatePdf.
                MessageBox.Show(er.Message, null, MessageBoxButtons.OK, MessageBoxIcon.Error);

                if (m_logger != null)
                {
                    m_logger.Error(@"Fehler bei PrintDeviceIdentData_Click!", er);
                }
            }
        }


        /// <summary>
        /// Runs on a pool thread while the UI thread is inside the progress dialog's ShowDialog.
        /// </summary>
        private void CreatePdf(string fileName)
        {
            try
            {
                // With no data yet, the subheading ends with an empty serial number.
                string statorSnr = string.Empty;
                if (m_identityData != null)
                {
                    statorSnr = m_identityData.IdentParams.StatorSnr;
                }

                string subHead = Resources.ResourceManager.GetString("IdentParam_StatorSnr", m_cultureSwitcher.Language) + @": " + statorSnr;

                TelnelinStandardDocument pdfDoc = new TelnelinStandardDocument(AssignedNode.Text, subHead);
                pdfDoc.Open();

                // From the pool thread this is normally true. Invoke can complete because the
                // modal progress dialog keeps the UI thread's message loop running.
                if (InvokeRequired == true)
                {
                    Invoke((MethodInvoker)delegate { FillPdf(pdfDoc); });
                }
                else
                {
                    FillPdf(pdfDoc);
                }

                pdfDoc.Close();

                // FileMode.Create replaces an existing file of the same name.
                FileStream fileStream = new FileStream(fileName, FileMode.Create);
                fileStream.Write(pdfDoc.PdfDataStream.ToArray(), 0, pdfDoc.PdfDataStream.ToArray().Length);
                fileStream.Close();

                // Closing the dialog ends the blocking ShowDialog call in
                // PrintDeviceIdentData_Click before the file is opened.
                ProgressDlg.SynchronizedClose();

                // Opens the file with the program the shell associates with its extension.
                Process.Start(fileName);
            }
            catch (Exception er)
            {
                // The dialog is closed first, so the error box that follows is not hidden behind
                // it.
                ProgressDlg.SynchronizedClose();

                // The message box is shown through Invoke so that it runs on the UI thread with
                // this control as owner.
                Invoke((MethodInvoker)delegate
                {
                    MessageBox.Show(this, er.Message, null, MessageBoxButtons.OK, MessageBoxIcon.Error);
                });

                if (m_logger != null)
                {
                    m_logger.Error(@"Fehler beim Erzeugen der PDF-Datei!", er);
                }
            }
        }


        /// <summary>
        /// Reads control texts, so it has to run on the UI thread. Connection box type and version
        /// appear only in the PDF, not on screen.
        /// </summary>
        private void FillPdf(TelnelinStandardDocument pdfDoc)
        {
            string onOffInfo = string.Empty;

            #region Device
            pdfDoc.AddHeadline2(m_gbDevice.Text);
            pdfDoc.AddValue(m_lblDeviceName.Text, m_identityData.IdentParams.ComConfig.DevName);
            pdfDoc.AddValue(m_lblDeviceType.Text, GetDesignationByType());
            pdfDoc.AddValue(m_lblConBoxSnr.Text, m_identityData.IdentParams.ConBoxSnr);
            pdfDoc.AddValue(Resources.ResourceManager.GetString("IdentParam_ConnectionBoxType", m_cultureSwitcher.Language), m_identityData.IdentParams.ConBoxType);
            pdfDoc.AddValue(Resources.ResourceManager.GetString("IdentParam_ConnectionBoxVersion", m_cultureSwitcher.Language), m_identityData.IdentParams.ConBoxVersion);
            pdfDoc.AddValue(m_lblStatorSnr.Text, m_identityData.IdentParams.StatorSnr);
            pdfDoc.AddValue(m_lblFwVersion.Text, m_identityData.IdentParams.FwVersion.VersionString);

            // Leerzeile
            pdfDoc.AddBlankLine();

            onOffInfo = string.Empty;

            // Offline, the DHCP row is still written but with an empty value.
            if (m_identityData.IsOnline == true)
            {
                onOffInfo = (m_identityData.IdentParams.ComConfig.DHCP == true) ? Resources.ResourceManager.GetString("IdentParam_ValueYes", m_cultureSwitcher.Language) : Resources.ResourceManager.GetString("IdentParam_ValueNo", m_cultureSwitcher.Language);
            }

            pdfDoc.AddValue(Resources.ResourceManager.GetString("IdentParam_DHCP", m_cultureSwitcher.Language), onOffInfo);

            // The IP address row is written only when the device is online and DHCP is off.
            if (m_identityData.IsOnline == true && m_identityData.IdentParams.ComConfig.DHCP == false)
            {
                pdfDoc.AddValue(Resources.ResourceManager.GetString("IdentParam_IpAdr", m_cultureSwitcher.Language), m_identityData.IdentParams.ComConfig.IpAdr);
            }

            onOffInfo = string.Empty;

            // The Bluetooth rows follow the same rule: Yes or No when online, empty when offline.
            if (m_identityData.IsOnline == true)
            {
                onOffInfo = (m_identityData.IdentParams.ComConfig.BtActive == true) ? Resources.ResourceManager.GetString("IdentParam_ValueYes", m_cultureSwitcher.Language) : Resources.ResourceManager.GetString("IdentParam_ValueNo", m_cultureSwitcher.Language);
            }

            pdfDoc.AddValue(Resources.ResourceManager.GetString("IdentParam_BtActive", m_cultureSwitcher.Language), onOffInfo);

            onOffInfo = string.Empty;

            if (m_identityData.IsOnline == true)
            {
                onOffInfo = (m_identityData.IdentParams.ComConfig.BtVisibility == true) ? Resources.ResourceManager.GetString("IdentParam_ValueYes", m_cultureSwitcher.Language) : Resources.ResourceManager.GetString("IdentParam_ValueNo", m_cultureSwitcher.Language);
            }

            pdfDoc.AddValue(Resources.ResourceManager.GetString("IdentParam_BtInquiry", m_cultureSwitcher.Language), onOffInfo); 
            #endregion

            // Leerzeile
            pdfDoc.AddBlankLine();

            #region Config
            // This section copies the text boxes, not the raw data, so config time and signature
            // appear exactly as formatted on screen. The machine id is left out.
            pdfDoc.AddHeadline2(m_gbKonfig.Text);
            pdfDoc.AddValue(m_lblConfigName.Text, m_tbConfigName.Text);
            pdfDoc.AddValue(m_lblConfigTime.Text, m_tbConfigTime.Text);
            pdfDoc.AddValue(m_lblSignature.Text, m_tbSignature.Text); 
            #endregion
        }

        #region Designer-Teil
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container; the child controls are disposed through the base
            // class.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeviceIdentDataCtrl));
            this.m_gbDevice = new Ixmerix.UIControlLibrary.LeGroupBox();
            this.m_deviceLayout = new Ixmerix.UIControlLibrary.GroupBoxLayout();
            this.m_lblDeviceName = new System.Windows.Forms.Label();
            this.m_lblDeviceType = new System.Windows.Forms.Label();
            this.m_tbFwVersion = new Ixmerix.UIControlLibrary.ReadOnlyTextBox();
            this.m_tbStatorSnr = new Ixmerix.UIControlLibrary.ReadOnlyTextBox();
            this.m_tbDeviceType = new Ixmerix.UIControlLibrary.ReadOnlyTextBox();
            this.m_lblConBoxSnr = new System.Windows.Forms.Label();
            this.m_tbConBoxSnr = new Ixmerix.UIControlLibrary.ReadOnlyTextBox();
            this.m_lblStatorSnr = new System.Windows.Forms.Label();
            this.m_lblFwVersion = new System.Windows.Forms.Label();
            this.m_tbDeviceName = new Ixmerix.UIControlLibrary.ReadOnlyTextBox();
            this.m_gbKonfig = new Ixmerix.UIControlLibrary.LeGroupBox();
            this.m_konfigLayout = new Ixmerix.UIControlLibrary.GroupBoxLayout();
            this.m_lblConfigName = new System.Windows.Forms.Label();
            this.m_lblMachineId = new System.Windows.Forms.Label();
            this.m_tbConfigName = new Ixmerix.UIControlLibrary.ReadOnlyTextBox();
            this.m_lblConfigTime = new System.Windows.Forms.Label();
            this.m_tbMachineId = new Ixmerix.UIControlLibrary.ReadOnlyTextBox();
            this.m_tbSignature = new Ixmerix.UIControlLibrary.ReadOnlyTextBox();
            this.m_tbConfigTime = new Ixmerix.UIControlLibrary.ReadOnlyTextBox();
            this.m_lblSignature = new System.Windows.Forms.Label();
            this.m_layout = new Ixmerix.UIControlLibrary.AppContentLayout();
            this.m_gbDevice.SuspendLayout();
            this.m_deviceLayout.SuspendLayout();
            this.m_gbKonfig.SuspendLayout();
            this.m_konfigLayout.SuspendLayout();
            this.m_layout.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_gbDevice
            // 
            resources.ApplyResources(this.m_gbDevice, "m_gbDevice");
            this.m_gbDevice.Controls.Add(this.m_deviceLayout);
            this.m_gbDevice.Name = "m_gbDevice";
            // 
            // m_deviceLayout
            // 
            resources.ApplyResources(this.m_deviceLayout, "m_deviceLayout");
            this.m_deviceLayout.BackColor = System.Drawing.Color.Transparent;
            this.m_deviceLayout.Controls.Add(this.m_lblDeviceName, 0, 0);
            this.m_deviceLayout.Controls.Add(this.m_lblDeviceType, 0, 1);
            this.m_deviceLayout.Controls.Add(this.m_tbFwVersion, 1, 4);
            this.m_deviceLayout.Controls.Add(this.m_tbStatorSnr, 1, 3);
            this.m_deviceLayout.Controls.Add(this.m_tbDeviceType, 1, 1);
            this.m_deviceLayout.Controls.Add(this.m_lblConBoxSnr, 0, 2);
            this.m_deviceLayout.Controls.Add(this.m_tbConBoxSnr, 1, 2);
            this.m_deviceLayout.Controls.Add(this.m_lblStatorSnr, 0, 3);
            this.m_deviceLayout.Controls.Add(this.m_lblFwVersion, 0, 4);
            this.m_deviceLayout.Controls.Add(this.m_tbDeviceName, 1, 0);
            this.m_deviceLayout.Name = "m_deviceLayout";
            // 
            // m_lblDeviceName
            // 
            resources.ApplyResources(this.m_lblDeviceName, "m_lblDeviceName");
            this.m_lblDeviceName.Name = "m_lblDeviceName";
            // 
            // m_lblDeviceType
            // 
            resources.ApplyResources(this.m_lblDeviceType, "m_lblDeviceType");
            this.m_lblDeviceType.Name = "m_lblDeviceType";
            // 
            // m_tbFwVersion
            // 
            resources.ApplyResources(this.m_tbFwVersion, "m_tbFwVersion");
            this.m_tbFwVersion.Name = "m_tbFwVersion";
            this.m_tbFwVersion.ReadOnly = true;
            // 
            // m_tbStatorSnr
            // 
            resources.ApplyResources(this.m_tbStatorSnr, "m_tbStatorSnr");
            this.m_tbStatorSnr.Name = "m_tbStatorSnr";
            this.m_tbStatorSnr.ReadOnly = true;
            // 
            // m_tbDeviceType
            // 
            resources.ApplyResources(this.m_tbDeviceType, "m_tbDeviceType");
            this.m_tbDeviceType.Name = "m_tbDeviceType";
            this.m_tbDeviceType.ReadOnly = true;
            // 
            // m_lblConBoxSnr
            // 
            resources.ApplyResources(this.m_lblConBoxSnr, "m_lblConBoxSnr");
            this.m_lblConBoxSnr.Name = "m_lblConBoxSnr";
            // 
            // m_tbConBoxSnr
            // 
            resources.ApplyResources(this.m_tbConBoxSnr, "m_tbConBoxSnr");
            this.m_tbConBoxSnr.Name = "m_tbConBoxSnr";
            this.m_tbConBoxSnr.ReadOnly = true;
            // 
            // m_lblStatorSnr
            // 
            resources.ApplyResources(this.m_lblStatorSnr, "m_lblStatorSnr");
            this.m_lblStatorSnr.Name = "m_lblStatorSnr";
            // 
            // m_lblFwVersion
            // 
            resources.ApplyResources(this.m_lblFwVersion, "m_lblFwVersion");
            this.m_lblFwVersion.Name = "m_lblFwVersion";
            // 
            // m_tbDeviceName
            // 
            resources.ApplyResources(this.m_tbDeviceName, "m_tbDeviceName");
            this.m_tbDeviceName.Name = "m_tbDeviceName";
            this.m_tbDeviceName.ReadOnly = true;
            // 
            // m_gbKonfig
            // 
            resources.ApplyResources(this.m_gbKonfig, "m_gbKonfig");
            this.m_gbKonfig.Controls.Add(this.m_konfigLayout);
            this.m_gbKonfig.Name = "m_gbKonfig";
            // 
            // m_konfigLayout
            // 
            resources.ApplyResources(this.m_konfigLayout, "m_konfigLayout");
            this.m_konfigLayout.BackColor = System.Drawing.Color.Transparent;
            this.m_konfigLayout.Controls.Add(this.m_lblConfigName, 0, 0);
            this.m_konfigLayout.Controls.Add(this.m_lblMachineId, 0, 1);
            this.m_konfigLayout.Controls.Add(this.m_tbConfigName, 1, 0);
            this.m_konfigLayout.Controls.Add(this.m_lblConfigTime, 0, 2);
            this.m_konfigLayout.Controls.Add(this.m_tbMachineId, 1, 1);
            this.m_konfigLayout.Controls.Add(this.m_tbSignature, 1, 3);
            this.m_konfigLayout.Controls.Add(this.m_tbConfigTime, 1, 2);
            this.m_konfigLayout.Controls.Add(this.m_lblSignature, 0, 3);
            this.m_konfigLayout.Name = "m_konfigLayout";
            // 
            // m_lblConfigName
            // 
            resources.ApplyResources(this.m_lblConfigName, "m_lblConfigName");
            this.m_lblConfigName.Name = "m_lblConfigName";
            // 
            // m_lblMachineId
            // 
            resources.ApplyResources(this.m_lblMachineId, "m_lblMachineId");
            this.m_lblMachineId.Name = "m_lblMachineId";
            // 
            // m_tbConfigName
            // 
            resources.ApplyResources(this.m_tbConfigName, "m_tbConfigName");
            this.m_tbConfigName.Name = "m_tbConfigName";
            this.m_tbConfigName.ReadOnly = true;
            // 
            // m_lblConfigTime
            // 
            resources.ApplyResources(this.m_lblConfigTime, "m_lblConfigTime");
            this.m_lblConfigTime.Name = "m_lblConfigTime";
            // 
            // m_tbMachineId
            // 
            resources.ApplyResources(this.m_tbMachineId, "m_tbMachineId");
            this.m_tbMachineId.Name = "m_tbMachineId";
            this.m_tbMachineId.ReadOnly = true;
            this.m_tbMachineId.UseSystemPasswordChar = true;
            // 
            // m_tbSignature
            // 
            resources.ApplyResources(this.m_tbSignature, "m_tbSignature");
            this.m_tbSignature.Name = "m_tbSignature";
            this.m_tbSignature.ReadOnly = true;
            // 
            // m_tbConfigTime
            // 
            resources.ApplyResources(this.m_tbConfigTime, "m_tbConfigTime");
            this.m_tbConfigTime.Name = "m_tbConfigTime";
            this.m_tbConfigTime.ReadOnly = true;
            // 
            // m_lblSignature
            // 
            resources.ApplyResources(this.m_lblSignature, "m_lblSignature");
            this.m_lblSignature.Name = "m_lblSignature";
            // 
            // m_layout
            // 
            resources.ApplyResources(this.m_layout, "m_layout");
            this.m_layout.BackColor = System.Drawing.Color.Transparent;
            this.m_layout.Controls.Add(this.m_gbDevice, 0, 0);
            this.m_layout.Controls.Add(this.m_gbKonfig, 0, 1);
            this.m_layout.Name = "m_layout";
            // 
            // DeviceIdentDataCtrl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.m_layout);
            this.Name = "DeviceIdentDataCtrl";
            this.m_gbDevice.ResumeLayout(false);
            this.m_gbDevice.PerformLayout();
            this.m_deviceLayout.ResumeLayout(false);
            this.m_deviceLayout.PerformLayout();
            this.m_gbKonfig.ResumeLayout(false);
            this.m_gbKonfig.PerformLayout();
            this.m_konfigLayout.ResumeLayout(false);
            this.m_konfigLayout.PerformLayout();
            this.m_layout.ResumeLayout(false);
            this.m_layout.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Group box captions become the PDF section headlines.
        /// </summary>
        private LeGroupBox m_gbDevice;
        private LeGroupBox m_gbKonfig;
        /// <summary>
        /// Label texts, already translated, serve as row captions in the PDF.
        /// </summary>
        private Label m_lblDeviceName;
        private ReadOnlyTextBox m_tbDeviceName;
        private ReadOnlyTextBox m_tbDeviceType;
        private Label m_lblDeviceType;
        private ReadOnlyTextBox m_tbFwVersion;
        private Label m_lblFwVersion;
        private ReadOnlyTextBox m_tbConBoxSnr;
        private Label m_lblConBoxSnr;
        private ReadOnlyTextBox m_tbStatorSnr;
        private Label m_lblStatorSnr;
        private Label m_lblMachineId;
        private ReadOnlyTextBox m_tbConfigTime;
        private Label m_lblConfigTime;
        private ReadOnlyTextBox m_tbConfigName;
        private Label m_lblConfigName;
        /// <summary>
        /// Masked on screen by UseSystemPasswordChar and never written to the PDF.
        /// </summary>
        private ReadOnlyTextBox m_tbMachineId;
        private Label m_lblSignature;
        private ReadOnlyTextBox m_tbSignature;
        /// <summary>
        /// Stacks the device group above the configuration group.
        /// </summary>
        private AppContentLayout m_layout;
        private GroupBoxLayout m_deviceLayout;
        private GroupBoxLayout m_konfigLayout;
        #endregion 
        #endregion
    }
}
