namespace Alrotra.PlutoUI.Identification
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using System.Windows.Forms;

    using Telnelin.I18N;
    using Telnelin.Services;
    using Ixmerix.UIControlLibrary;

    public class DeviceIdentDataCtrl : Telnelin.UIControlLibrary.DtmAppContent
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Lookup m_lookup;
        private ToolStripItemList m_toolStripItems = null;
        private LeToolStrip m_toolStripService;
        private Alrotra.RS.Common.EventClient m_eventClient;
        private log4net.ILog m_logger;
        private Telnelin.RS6045.DeviceIdentityService.IDeviceIdentityService<Alrotra.Telegrams.RS.Common.Ident.IdentParamsRsl200> m_identityService;
        private Telnelin.RS6045.DeviceIdentityService.IDeviceIdentityData<Alrotra.Telegrams.RS.Common.Ident.IdentParamsRsl200> m_identityData;
        private CultureSwitcher m_cultureSwitcher;
        private Telnelin.DevicePool.AliasSelector m_aliasSelector;
        private const string TOOLSTRIPITEM_NAME_PRINT = "PrintDeviceData";

        private Telnelin.UIControlLibrary.Progress.ProgressDlg m_progressDlg;

        public Telnelin.UIControlLibrary.Progress.ProgressDlg ProgressDlg
        {
            get
            {
                if(m_progressDlg == null)
                {
                    m_progressDlg = new Telnelin.UIControlLibrary.Progress.ProgressDlg(m_cultureSwitcher);
                    m_progressDlg.Text = " ";
                    m_progressDlg.Hinweis.Text = Alrotra.PlutoUI.Properties.Resources.ResourceManager.GetString("PrintDeviceIdentData", m_cultureSwitcher.Language);
                    m_progressDlg.ProgressBar.Style = ProgressBarStyle.Marquee;
                    m_progressDlg.BtnCancel.Visible = false;
                }
                return m_progressDlg;
            }
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        public DeviceIdentDataCtrl(Lookup lookup)
            : base(lookup)
        {
            m_lookup = lookup;
            InitializeComponent();

            // Lookup-Objekt holen
            if(m_lookup != null)
            {
                m_toolStripService = m_lookup.LookFor<LeToolStrip>();
                m_eventClient = m_lookup.LookFor<Alrotra.RS.Common.EventClient>();
                m_identityService = m_lookup.LookFor<Telnelin.RS6045.DeviceIdentityService.IDeviceIdentityService<Alrotra.Telegrams.RS.Common.Ident.IdentParamsRsl200>>();
                m_cultureSwitcher = m_lookup.LookFor<CultureSwitcher>();
                m_aliasSelector = m_lookup.LookFor<Telnelin.DevicePool.AliasSelector>();

                // LogService
                Telnelin.LogService.ILogService logService = m_lookup.LookFor<Telnelin.LogService.ILogService>();
                if(logService != null)
                {
                    m_logger = logService.GetLogger(GetType().ToString());
                }
            }

            if(m_cultureSwitcher != null)
            {
                m_cultureSwitcher.ApplyLanguage(this);
            }

            InitializeToolBar();
        }

        protected override void OnParentChanged(EventArgs e)
        {
            if(Parent != null)
            {
                if(m_toolStripItems != null)
                {
                    m_toolStripService.Items.AddRange(m_toolStripItems.ToArray());
                }

                // Angezeigte Werte setzen
                UpdateValues(m_identityService.DeviceIdentData);

                // EventClient
                m_eventClient.DeviceIdentDataChanged += DeviceIdentDataChanged;
            }
            else
            {
                // EventClient
                m_eventClient.DeviceIdentDataChanged -= DeviceIdentDataChanged;
            }
        }

        #region EventClient
        private void DeviceIdentDataChanged(object obj)
        {
            UpdateValues(obj as Telnelin.RS6045.DeviceIdentityService.IDeviceIdentityData<Alrotra.Telegrams.RS.Common.Ident.IdentParamsRsl200>);
        }
        #endregion
        
        private Ixmerix.UIControlLibrary.LeGroupBox m_gbDevice;
        private Ixmerix.UIControlLibrary.LeGroupBox m_gbKonfig;
        private System.Windows.Forms.Label m_lblDeviceName;
        private ReadOnlyTextBox m_tbDeviceName;
        private ReadOnlyTextBox m_tbDeviceType;
        private System.Windows.Forms.Label m_lblDeviceType;
        private ReadOnlyTextBox m_tbFwVersion;
        private System.Windows.Forms.Label m_lblFwVersion;
        private ReadOnlyTextBox m_tbEvalUnitSnr;
        private System.Windows.Forms.Label m_lblEvalUnitSnr;
        private System.Windows.Forms.Label m_lblMachineId;
        private ReadOnlyTextBox m_tbConfigTime;
        private System.Windows.Forms.Label m_lblConfigTime;
        private ReadOnlyTextBox m_tbConfigName;
        private System.Windows.Forms.Label m_lblConfigName;
        private ReadOnlyTextBox m_tbMachineId;
        private System.Windows.Forms.Label m_lblSignature;
        private ReadOnlyTextBox m_tbSignature;
        private Ixmerix.UIControlLibrary.AppContentLayout m_layout;
        private Ixmerix.UIControlLibrary.GroupBoxLayout m_deviceLayout;
        private Ixmerix.UIControlLibrary.GroupBoxLayout m_konfigLayout;
        private Ixmerix.UIControlLibrary.ReadOnlyTextBox m_tbArticleNr;
        private System.Windows.Forms.Label m_lblArticleNr;
        private System.Windows.Forms.Label m_lblFieldPairs;
        private System.Windows.Forms.Label m_lblOperatingRange;
        private System.Windows.Forms.Label m_lblSignalOutputs;
        private Ixmerix.UIControlLibrary.ReadOnlyTextBox m_tbFieldPairs;
        private Ixmerix.UIControlLibrary.ReadOnlyTextBox m_tbOperatingRange;
        private Ixmerix.UIControlLibrary.ReadOnlyTextBox m_tbSignalOutputs;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if(disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Setzt die Werte im Gerätebereich anhand der übergebenen Parameter
        /// </summary>
        private void UpdateValues(Telnelin.RS6045.DeviceIdentityService.IDeviceIdentityData<Alrotra.Telegrams.RS.Common.Ident.IdentParamsRsl200> identityData)
        {
            if(identityData != null)
            {
                m_identityData = identityData;

                m_tbDeviceName.Text = m_identityData.IdentParams.ComConfig.DevName;
                m_tbDeviceType.Text = GetDesignationByType();
                m_tbEvalUnitSnr.Text = m_identityData.IdentParams.EvalUnitSnr;
                m_tbFwVersion.Text = m_identityData.IdentParams.FwVersion.VersionString;

                m_tbOperatingRange.Text = m_identityData.Range;
                m_tbFieldPairs.Text = m_identityData.FieldPairs;
                m_tbSignalOutputs.Text = m_identityData.InputOutputSpec;

                m_tbConfigName.Text = m_identityData.IdentParams.ConfigName;

                m_tbMachineId.Text = m_identityData.IdentParams.MachineId;

                m_tbConfigTime.Text = (m_identityData.IdentParams.InternalConfigTime == 0) ? string.Empty : m_identityData.IdentParams.ConfigTime.ToLocalTime().ToString(m_cultureSwitcher.Language);

                m_tbSignature.Text = Telnelin.Common.Utils.FormatTool.FormatSignature(m_identityData.IdentParams.Signature);
            }
        }

        private string GetDesignationByType()
        {
            string identDesignation = string.Empty;
            if(m_aliasSelector != null && m_identityData != null && m_identityData.IdentParams != null &&
               !String.IsNullOrEmpty(m_identityData.IdentParams.OemId) && !String.IsNullOrEmpty(m_identityData.IdentParams.DevFamily) && !String.IsNullOrEmpty(m_identityData.IdentParams.DevType))
            {
                Telnelin.DevicePool.XmlDevice device = m_aliasSelector.GetDevice(m_identityData.IdentParams.DevFamily, m_identityData.IdentParams.DevType);
                if(device != null)
                {
                    this.m_tbArticleNr.Text = m_aliasSelector.GetFormattedValue(device, "PartNo") as string;
                    identDesignation = m_aliasSelector.GetFormattedValue(device, "Designation") as string;
                }
            }

            return identDesignation;
        }

        public void InitializeToolBar()
        {
            LeToolStripButton tsb = null;
            m_toolStripItems = new ToolStripItemList(5);

            LeToolStripSeparator tsSep2 = new LeToolStripSeparator();
            tsSep2.Name = "Sep2Left";
            tsSep2.Alignment = ToolStripItemAlignment.Left;
            m_toolStripItems.Add(tsSep2);

            // Variablen in PDF ausdrucken
            tsb = new LeToolStripButton();
            tsb.Name = TOOLSTRIPITEM_NAME_PRINT;
            tsb.ToolTipText = Properties.Resources.ResourceManager.GetString("PrintDeviceIdentData", m_cultureSwitcher.Language);
            tsb.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tsb.Image = Ixmerix.UIControlLibrary.Properties.Resources.Print32;
            tsb.Alignment = ToolStripItemAlignment.Left;
            tsb.Click += new EventHandler(this.PrintDeviceIdentData_Click);
            m_toolStripItems.Add(tsb);
        }

        private void PrintDeviceIdentData_Click(object sender, EventArgs e)
        {
            try
            {
                SaveFileDialog saveFileDialog1 = new SaveFileDialog();
                saveFileDialog1.Title = Properties.Resources.ResourceManager.GetString("PrintDeviceIdentData", m_cultureSwitcher.Language);
                saveFileDialog1.Filter = "PDF - Portable Document Format (*.pdf)|*.pdf";
                saveFileDialog1.FilterIndex = 1;
                saveFileDialog1.RestoreDirectory = true;

                if(saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    if(saveFileDialog1.FileName.Length > 0)
                    {
                        string fileName = saveFileDialog1.FileName;
                        // The dialog is created here, before the worker can close it.
                        var progressDlg = this.ProgressDlg;
                        System.Threading.ThreadPool.QueueUserWorkItem(o => CreatePdf(fileName));
                        progressDlg.ShowDialog(this);
                    }
                }
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message, null, MessageBoxButtons.OK, MessageBoxIcon.Error);
                if(m_logger != null)
                {
                    m_logger.Error("Fehler bei PrintDeviceIdentData_Click!", ex);
                }
            }
        }

        private void CreatePdf(string fileName)
        {
            try
            {
                string strEvalUnitSnr = string.Empty;
                if(m_identityData != null)
                {
                    strEvalUnitSnr = m_identityData.IdentParams.EvalUnitSnr;
                }
                string customFooter = Properties.Resources.ResourceManager.GetString("IdentParam_EvalUnitSnr", m_cultureSwitcher.Language) + ": " + strEvalUnitSnr;

                Telnelin.Documentation.TelnelinStandardDocument pdfDoc = new Telnelin.Documentation.TelnelinStandardDocument(AssignedNode.Text, customFooter);
                pdfDoc.Open();

                // FillPDF implementiert auszuführende Aktion
                if(InvokeRequired)
                {
                    Invoke(new Action(() =>
                        {
                            FillPdf(pdfDoc);
                        }
                    ));
                }
                else
                {
                    FillPdf(pdfDoc);
                }

                pdfDoc.Close();

                System.IO.FileStream fs = new System.IO.FileStream(fileName, System.IO.FileMode.Create);
                fs.Write(pdfDoc.PdfDataStream.ToArray(), 0, pdfDoc.PdfDataStream.ToArray().Length);
                fs.Close();

                this.ProgressDlg.SynchronizedClose();

                System.Diagnostics.Process.Start(fileName);
            }
            catch(Exception ex)
            {
                this.ProgressDlg.SynchronizedClose();

                Invoke(new Action(() =>
                    {
                        MessageBox.Show(this, ex.Message, null, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                ));

                if(m_logger != null)
                {
                    m_logger.Error("Fehler beim Erzeugen der PDF-Datei!", ex);
                }
            }
        }

        private void FillPdf(Telnelin.Documentation.TelnelinStandardDocument pdfDoc)
        {
            pdfDoc.AddHeadline2(m_gbDevice.Text);
            pdfDoc.AddValue(m_lblDeviceName.Text, m_identityData.IdentParams.ComConfig.DevName);
            pdfDoc.AddValue(m_lblDeviceType.Text, GetDesignationByType());
            pdfDoc.AddValue(m_lblEvalUnitSnr.Text, m_identityData.IdentParams.EvalUnitSnr);
            pdfDoc.AddValue(m_lblFwVersion.Text, m_identityData.IdentParams.FwVersion.VersionString);

            pdfDoc.AddBlankLine();

            string dhcpStr = string.Empty;
            if(m_identityData.IsOnline)
            {
                dhcpStr = m_identityData.IdentParams.ComConfig.DHCP ? Alrotra.PlutoUI.Properties.Resources.ResourceManager.GetString("IdentParam_ValueYes", m_cultureSwitcher.Language) : Properties.Resources.ResourceManager.GetString("IdentParam_ValueNo", m_cultureSwitcher.Language);
            }
            pdfDoc.AddValue(Alrotra.PlutoUI.Properties.Resources.ResourceManager.GetString("IdentParam_DHCP", m_cultureSwitcher.Language), dhcpStr);
            if(m_identityData.IsOnline && !m_identityData.IdentParams.ComConfig.DHCP)
            {
                pdfDoc.AddValue(Alrotra.PlutoUI.Properties.Resources.ResourceManager.GetString("IdentParam_IpAdr", m_cultureSwitcher.Language), m_identityData.IdentParams.ComConfig.IpAdr);
            }

            dhcpStr = string.Empty;
            if(m_identityData.IsOnline)
            {
                dhcpStr = m_identityData.IdentParams.ComConfig.BtActive ? Alrotra.PlutoUI.Properties.Resources.ResourceManager.GetString("IdentParam_ValueYes", m_cultureSwitcher.Language) : Properties.Resources.ResourceManager.GetString("IdentParam_ValueNo", m_cultureSwitcher.Language);
            }
            pdfDoc.AddValue(Alrotra.PlutoUI.Properties.Resources.ResourceManager.GetString("IdentParam_BtActive", m_cultureSwitcher.Language), dhcpStr);

            dhcpStr = string.Empty;
            if(m_identityData.IsOnline)
            {
                dhcpStr = m_identityData.IdentParams.ComConfig.BtVisibility ? Alrotra.PlutoUI.Properties.Resources.ResourceManager.GetString("IdentParam_ValueYes", m_cultureSwitcher.Language) : Properties.Resources.ResourceManager.GetString("IdentParam_ValueNo", m_cultureSwitcher.Language);
            }
            pdfDoc.AddValue(Alrotra.PlutoUI.Properties.Resources.ResourceManager.GetString("IdentParam_BtInquiry", m_cultureSwitcher.Language), dhcpStr);

            pdfDoc.AddBlankLine();

            pdfDoc.AddHeadline2(m_gbKonfig.Text);
            pdfDoc.AddValue(m_lblConfigName.Text, m_tbConfigName.Text);
            pdfDoc.AddValue(m_lblConfigTime.Text, m_tbConfigTime.Text);
            pdfDoc.AddValue(m_lblSignature.Text, m_tbSignature.Text);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeviceIdentDataCtrl));
            this.m_gbDevice = new Ixmerix.UIControlLibrary.LeGroupBox();
            this.m_deviceLayout = new Ixmerix.UIControlLibrary.GroupBoxLayout();
            this.m_lblDeviceName = new System.Windows.Forms.Label();
            this.m_lblDeviceType = new System.Windows.Forms.Label();
            this.m_tbDeviceType = new Ixmerix.UIControlLibrary.ReadOnlyTextBox();
            this.m_tbDeviceName = new Ixmerix.UIControlLibrary.ReadOnlyTextBox();
            this.m_lblArticleNr = new System.Windows.Forms.Label();
            this.m_tbArticleNr = new Ixmerix.UIControlLibrary.ReadOnlyTextBox();
            this.m_lblFwVersion = new System.Windows.Forms.Label();
            this.m_lblEvalUnitSnr = new System.Windows.Forms.Label();
            this.m_tbFwVersion = new Ixmerix.UIControlLibrary.ReadOnlyTextBox();
            this.m_tbEvalUnitSnr = new Ixmerix.UIControlLibrary.ReadOnlyTextBox();
            this.m_lblSignalOutputs = new System.Windows.Forms.Label();
            this.m_tbSignalOutputs = new Ixmerix.UIControlLibrary.ReadOnlyTextBox();
            this.m_lblFieldPairs = new System.Windows.Forms.Label();
            this.m_lblOperatingRange = new System.Windows.Forms.Label();
            this.m_tbOperatingRange = new Ixmerix.UIControlLibrary.ReadOnlyTextBox();
            this.m_tbFieldPairs = new Ixmerix.UIControlLibrary.ReadOnlyTextBox();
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
            this.m_deviceLayout.Controls.Add(this.m_tbDeviceType, 1, 1);
            this.m_deviceLayout.Controls.Add(this.m_tbDeviceName, 1, 0);
            this.m_deviceLayout.Controls.Add(this.m_lblArticleNr, 0, 2);
            this.m_deviceLayout.Controls.Add(this.m_tbArticleNr, 1, 2);
            this.m_deviceLayout.Controls.Add(this.m_lblFwVersion, 0, 4);
            this.m_deviceLayout.Controls.Add(this.m_lblEvalUnitSnr, 0, 3);
            this.m_deviceLayout.Controls.Add(this.m_tbFwVersion, 1, 4);
            this.m_deviceLayout.Controls.Add(this.m_tbEvalUnitSnr, 1, 3);
            this.m_deviceLayout.Controls.Add(this.m_lblSignalOutputs, 0, 7);
            this.m_deviceLayout.Controls.Add(this.m_tbSignalOutputs, 1, 7);
            this.m_deviceLayout.Controls.Add(this.m_lblFieldPairs, 0, 6);
            this.m_deviceLayout.Controls.Add(this.m_lblOperatingRange, 0, 5);
            this.m_deviceLayout.Controls.Add(this.m_tbOperatingRange, 1, 5);
            this.m_deviceLayout.Controls.Add(this.m_tbFieldPairs, 1, 6);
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
            // m_tbDeviceType
            // 
            resources.ApplyResources(this.m_tbDeviceType, "m_tbDeviceType");
            this.m_tbDeviceType.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(210)))));
            this.m_tbDeviceType.Name = "m_tbDeviceType";
            this.m_tbDeviceType.ReadOnly = true;
            // 
            // m_tbDeviceName
            // 
            resources.ApplyResources(this.m_tbDeviceName, "m_tbDeviceName");
            this.m_tbDeviceName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(210)))));
            this.m_tbDeviceName.Name = "m_tbDeviceName";
            this.m_tbDeviceName.ReadOnly = true;
            // 
            // m_lblArticleNr
            // 
            resources.ApplyResources(this.m_lblArticleNr, "m_lblArticleNr");
            this.m_lblArticleNr.Name = "m_lblArticleNr";
            // 
            // m_tbArticleNr
            // 
            resources.ApplyResources(this.m_tbArticleNr, "m_tbArticleNr");
            this.m_tbArticleNr.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(210)))));
            this.m_tbArticleNr.Name = "m_tbArticleNr";
            this.m_tbArticleNr.ReadOnly = true;
            // 
            // m_lblFwVersion
            // 
            resources.ApplyResources(this.m_lblFwVersion, "m_lblFwVersion");
            this.m_lblFwVersion.Name = "m_lblFwVersion";
            // 
            // m_lblEvalUnitSnr
            // 
            resources.ApplyResources(this.m_lblEvalUnitSnr, "m_lblEvalUnitSnr");
            this.m_lblEvalUnitSnr.Name = "m_lblEvalUnitSnr";
            // 
            // m_tbFwVersion
            // 
            resources.ApplyResources(this.m_tbFwVersion, "m_tbFwVersion");
            this.m_tbFwVersion.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(210)))));
            this.m_tbFwVersion.Name = "m_tbFwVersion";
            this.m_tbFwVersion.ReadOnly = true;
            // 
            // m_tbEvalUnitSnr
            // 
            resources.ApplyResources(this.m_tbEvalUnitSnr, "m_tbEvalUnitSnr");
            this.m_tbEvalUnitSnr.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(210)))));
            this.m_tbEvalUnitSnr.Name = "m_tbEvalUnitSnr";
            this.m_tbEvalUnitSnr.ReadOnly = true;
            // 
            // m_lblSignalOutputs
            // 
            resources.ApplyResources(this.m_lblSignalOutputs, "m_lblSignalOutputs");
            this.m_lblSignalOutputs.Name = "m_lblSignalOutputs";
            // 
            // m_tbSignalOutputs
            // 
            resources.ApplyResources(this.m_tbSignalOutputs, "m_tbSignalOutputs");
            this.m_tbSignalOutputs.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(210)))));
            this.m_tbSignalOutputs.Name = "m_tbSignalOutputs";
            this.m_tbSignalOutputs.ReadOnly = true;
            // 
            // m_lblFieldPairs
            // 
            resources.ApplyResources(this.m_lblFieldPairs, "m_lblFieldPairs");
            this.m_lblFieldPairs.Name = "m_lblFieldPairs";
            // 
            // m_lblOperatingRange
            // 
            resources.ApplyResources(this.m_lblOperatingRange, "m_lblOperatingRange");
            this.m_lblOperatingRange.Name = "m_lblOperatingRange";
            // 
            // m_tbOperatingRange
            // 
            resources.ApplyResources(this.m_tbOperatingRange, "m_tbOperatingRange");
            this.m_tbOperatingRange.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(210)))));
            this.m_tbOperatingRange.Name = "m_tbOperatingRange";
            this.m_tbOperatingRange.ReadOnly = true;
            // 
            // m_tbFieldPairs
            // 
            resources.ApplyResources(this.m_tbFieldPairs, "m_tbFieldPairs");
            this.m_tbFieldPairs.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(210)))));
            this.m_tbFieldPairs.Name = "m_tbFieldPairs";
            this.m_tbFieldPairs.ReadOnly = true;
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
            this.m_tbConfigName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(210)))));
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
            this.m_tbMachineId.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(210)))));
            this.m_tbMachineId.Name = "m_tbMachineId";
            this.m_tbMachineId.ReadOnly = true;
            this.m_tbMachineId.UseSystemPasswordChar = true;
            // 
            // m_tbSignature
            // 
            resources.ApplyResources(this.m_tbSignature, "m_tbSignature");
            this.m_tbSignature.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(210)))));
            this.m_tbSignature.Name = "m_tbSignature";
            this.m_tbSignature.ReadOnly = true;
            // 
            // m_tbConfigTime
            // 
            resources.ApplyResources(this.m_tbConfigTime, "m_tbConfigTime");
            this.m_tbConfigTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(210)))), ((int)(((byte)(210)))));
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
        #endregion
    }
}
