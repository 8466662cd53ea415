/*
 * Presents a firmware-update page that shows the version data reported by the connected device
 * next to the data packed inside a chosen .zfw archive, and sends that archive to the device. The
 * constructor takes its services from the lookup, builds two toolbar buttons and restores the last
 * chosen path from storage. Attaching the control to a parent puts the buttons on the shared tool
 * strip and subscribes to identity changes; detaching it unsubscribes. Editing the path saves it
 * and re-reads the archive's Information.xml. Transmitting sends the whole file as one telegram
 * and shows a modal marquee dialog, which the transaction callback closes before it reports the
 * result.
 */
using ICSharpCode.SharpZipLib.Zip;
using Telnelin.Common.Crypt;
using Telnelin.Common.Data;
using Telnelin.DevicePool;
using Telnelin.LogService;
using Telnelin.RS6045.DeviceIdentityService;
using Telnelin.RS6045.Telegrams;
using Telnelin.RS6045.TransactionService;
using Telnelin.RS6045UI.Properties;
using Telnelin.Services;
using Telnelin.UIControlLibrary.Progress;
using Ixmerix.UIControlLibrary;
using Alrotra.RS.Common;
using Alrotra.Telegrams.RS.Common;
using Alrotra.Telegrams.RS.Common.Ident;
using Telnelin.I18N;
using Telnelin.TransactionService;
using log4net;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using TeleFirmwareDownloadReq = Telnelin.RS6045.Telegrams.TeleFirmwareDownloadReq;
using TeleFirmwareDownloadRes = Telnelin.RS6045.Telegrams.TeleFirmwareDownloadRes;

namespace Telnelin.RS6045UI.Service
{
    /// <summary>
    /// Every service reference stays null when the constructor gets no lookup, so several members
    /// check a reference before using it.
    /// </summary>
    public class FirmwareUpdateCtrl : DtmAppContentBase
    {
        /// <summary>
        /// Source of every service below; it is also handed on to each firmware transaction
        /// request.
        /// </summary>
        Telnelin.Services.Lookup m_lookup;
        /// <summary>
        /// Holds the two buttons built once by InitializeToolBar; they are put on the shared tool
        /// strip each time the control gets a parent.
        /// </summary>
        ToolStripItemList m_toolStripItems;
        /// <summary>
        /// Shared tool strip from the lookup; the buttons are found in it again by their Name.
        /// </summary>
        LeToolStrip m_toolStripService;
        
        /// <summary>
        /// Its Connected flag gates both the transmit button and the transmission itself, and its
        /// ConnectedInterface selects the timeout factor.
        /// </summary>
        IRS6045TransactionService m_transService;
        /// <summary>
        /// Supplies the identity data shown in the device fields when the control is attached.
        /// </summary>
        IDeviceIdentityService<IdentParamsRsl400> m_identityService;
        /// <summary>
        /// Raises the connection-state and identity-change events this control reacts to.
        /// </summary>
        EventClient m_eventClient;

        CultureSwitcher m_cultureSwitcher;
        /// <summary>
        /// Persists the last firmware path and supplies the firmware timeout values.
        /// </summary>
        DataStorage m_dataStorage;
        /// <summary>
        /// Stays null when no log service is found, so every log call is guarded.
        /// </summary>
        ILog m_logger;

        /// <summary>
        /// The button names are the keys later used to find the buttons on the shared tool strip.
        /// </summary>
        const String TOOLSTRIPITEM_NAME_OPENFILE = "OpenFwFile";
        const String TOOLSTRIPITEM_NAME_TRANSMIT = "TransmitFwFile";
        /// <summary>
        /// Storage key for the last chosen archive path, created with StorageType.PC on first read.
        /// </summary>
        const String KEY_FW_UPDATE_FILE = "FirmwareUpdateCtrl.Path.FwFile";
        ProgressDlg m_progressDlg;
        /// <summary>
        /// The same dialog instance is shown by Transmit_Click and closed by OnTransactionCB.
        /// </summary>
        public ProgressDlg ProgressDlg
        {
            get
            {
                // The dialog is created on first access only, so its texts use the language active
                // at that time.
                if (m_progressDlg == null)
                {
                    m_progressDlg = new ProgressDlg(m_cultureSwitcher);
                    m_progressDlg.Text = " "; //" ==> Weil: Text=null ==> Title = Assemblyname
                    m_progressDlg.Hinweis.Text = Resources.ResourceManager.GetString("UpdateFirmwareTransmit", m_cultureSwitcher.Language);
                    // A marquee bar is used because the transaction reports no progress; with the
                    // cancel button hidden, the dialog stays open until OnTransactionCB closes it.
                    m_progressDlg.ProgressBar.Style = ProgressBarStyle.Marquee;
                    m_progressDlg.BtnCancel.Visible = false;
                }

                return m_progressDlg;
            }
        }

        System.Data.DataTable dt = new System.Data.DataTable();

        /// <summary>
        /// The order matters: controls must exist before the language is applied, and
        /// m_cultureSwitcher must be set before InitializeToolBar reads its Language.
        /// </summary>
        public FirmwareUpdateCtrl(Telnelin.Services.Lookup lookup) : base()
        {
            m_lookup = lookup;
      
            // This call is required by the designer.
            InitializeComponent();

            // Add any initialization after the InitializeComponent() call.
            SetAutoScrollMinWidth();
            
            // With a null lookup every service stays null and only the designer layout is set up.
            if(m_lookup != null)
            {
                m_toolStripService = m_lookup.LookFor<LeToolStrip>();
                m_transService = m_lookup.LookFor<IRS6045TransactionService>();
                m_eventClient = m_lookup.LookFor<EventClient>();
                m_identityService = m_lookup.LookFor<IDeviceIdentityService<IdentParamsRsl400>>();
                m_cultureSwitcher = m_lookup.LookFor<CultureSwitcher>();
                m_dataStorage = m_lookup.LookFor<DataStorage>();                
                ILogService logService = m_lookup.LookFor<ILogService>();
                if(logService != null)
                {
                    m_logger = logService.GetLogger(this.GetType().ToString());
                }
            }
            
            if(m_cultureSwitcher != null)
            {
                // Applied after InitializeComponent so the localized texts reach the controls that
                // now exist.
                m_cultureSwitcher.ApplyLanguage(this);
            }

            if(m_eventClient != null)
            {
                // Keeps the transmit button's enabled state in step with the device connection for
                // the control's whole lifetime.
                m_eventClient.ConnectionStateChanged += new Action<ConnectionStateChangedEventArgs>(OnConnectionStateChanged);
            }

            // Only builds the button list; the buttons reach the tool strip in OnParentChanged.
            InitializeToolBar();

            // A change of Text here raises TextChanged, so the stored path is parsed at once and
            // the file fields are filled.
            m_tbFwFile.Text = getDataStorageValue(KEY_FW_UPDATE_FILE);
        }
        
        /// <summary>
        /// Creates the key with an empty value when it is absent, so the following Get always finds
        /// it; returns an empty string when no storage exists.
        /// </summary>
        private String getDataStorageValue(String key)
        {
            string value = string.Empty;
            if (m_dataStorage != null)
            {
                if (!m_dataStorage.Contains(key))
                {
                    m_dataStorage.Add(key, StorageType.PC, string.Empty);
                }
                value = m_dataStorage.Get<String>(key, string.Empty);
            }
            return value;
        }

        /// <summary>
        /// Does nothing when no storage service was found.
        /// </summary>
        private void setDataStorageValue(String key, String value)
        {
            if (m_dataStorage != null)
            {
                m_dataStorage.Set(key, value);
            }
        }
        
        private void OnConnectionStateChanged(ConnectionStateChangedEventArgs e)
        {
            SetConnectionStateDependencies();
        }

        /// <summary>
        /// Enables the transmit button only while the transaction service reports a connection;
        /// without that service nothing changes.
        /// </summary>
        private void SetConnectionStateDependencies()
        {    
            if(m_transService != null)
            {
                bool connected = m_transService.Connected ? true : false;           
            
                ToolStripItem[] items = null;
                                   
                //TSButton TransmitFwFile
                items = m_toolStripService.Items.Find(TOOLSTRIPITEM_NAME_TRANSMIT, true);
                // Find searches nested items too (second argument true), and every item with that
                // name is updated.
                if(items != null)
                {
                    foreach(ToolStripItem item in items)
                    {
                        item.Enabled = connected;
                    }
                }   
            }
        }

        /// <summary>
        /// Builds the two toolbar buttons with tooltips in the current language; each click handler
        /// is wired here.
        /// </summary>
        public void InitializeToolBar()
        {
            LeToolStripButton btn = null;
            
            // The list is created with capacity 5 and receives two buttons.
            m_toolStripItems = new ToolStripItemList(5);

            btn = new LeToolStripButton();
            btn.Name                = TOOLSTRIPITEM_NAME_OPENFILE;
            btn.ToolTipText         = Resources.ResourceManager.GetString("UpdateFirmwareOpenFile", m_cultureSwitcher.Language);
            btn.DisplayStyle        = ToolStripItemDisplayStyle.Image;
            btn.Image               = Ixmerix.UIControlLibrary.Properties.Resources.ImportFirmwareFile32;
            btn.Alignment           = ToolStripItemAlignment.Left;
            btn.Click              += new EventHandler(this.OpenFile_Click);
            m_toolStripItems.Add(btn);
            
            btn = new LeToolStripButton();
            btn.Name                = TOOLSTRIPITEM_NAME_TRANSMIT;
            btn.ToolTipText         = Resources.ResourceManager.GetString("UpdateFirmwareTransmit", m_cultureSwitcher.Language);
            btn.DisplayStyle        = ToolStripItemDisplayStyle.Image;
            btn.Image               = Ixmerix.UIControlLibrary.Properties.Resources.FirmwareFileToDevice32;
            btn.Alignment           = ToolStripItemAlignment.Left;
            btn.Click              += new EventHandler(this.Transmit_Click);
            m_toolStripItems.Add(btn);
        }
        
        /// <summary>
        /// Attaching adds the buttons, sets their enabled state, shows the current identity and
        /// subscribes; detaching unsubscribes. Removing with a new delegate works because delegate
        /// equality compares target and method.
        /// </summary>
        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);

            //form control attached?
            if (Parent != null)
            {
                //ToolbarButtons
                if (m_toolStripItems != null)
                {
                    m_toolStripService.Items.AddRange(m_toolStripItems.ToArray());
                }
                
                //Dependency of ConnectionState?
                SetConnectionStateDependencies();

                //Version Check
                UpdateValues(m_identityService.DeviceIdentData);

                //Events
                m_eventClient.DeviceIdentDataChanged += new Action<object>(DeviceIdentDataChanged);
            }
            else
            {
                m_eventClient.DeviceIdentDataChanged -= new Action<object>(DeviceIdentDataChanged);
            }
        }
        
        /// <summary>
        /// Increases auto scroll width accordingly to the resolution
        /// </summary>
        private void SetAutoScrollMinWidth()
        {
            // Scales the designer width by DPI: at 144 DPI a width of 400 becomes 600 (factor
            // 1.5); at 120 DPI, 333 becomes 416 (1.25, truncated); at 96 DPI nothing changes.
            using (Graphics grfx = this.CreateGraphics())
            {
                float dpiVal = grfx.DpiX;
                if (dpiVal > 144) // 200%
                {
                    this.AutoScrollMinSize = new Size(this.AutoScrollMinSize.Width * 2, this.AutoScrollMinSize.Height);
                }
                else if (dpiVal > 120) //150%
                {
                    this.AutoScrollMinSize = new Size((int)(this.AutoScrollMinSize.Width * 1.5), this.AutoScrollMinSize.Height);
                }
                else if (dpiVal > 96) //125%
                {
                    this.AutoScrollMinSize = new Size((int)(this.AutoScrollMinSize.Width * 1.25), this.AutoScrollMinSize.Height);
                }
            }
        }

        /// <summary>
        /// The as cast yields null for any other object type, and UpdateValues ignores null.
        /// </summary>
        private void DeviceIdentDataChanged(object obj)
        {
            UpdateValues(obj as IDeviceIdentityData<IdentParamsRsl400>);
        }

        /// <summary>
        /// Copies the four version strings of the device into their read-only boxes; null data
        /// leaves them as they are.
        /// </summary>
        private void UpdateValues(IDeviceIdentityData<IdentParamsRsl400> identityData)
        {
            if(identityData != null)
            {
                m_tbDeviceFirmwareVersion.Text      = identityData.IdentParams.FwVersion.VersionString;
                m_tbDeviceComCpuVersion.Text        = identityData.IdentParams.ComFwVersion;
                m_tbDevicePnFieldbusCpuVersion.Text = identityData.IdentParams.FieldbCpuFwVersion;
                m_tbDevicePnInterfaceCpuVersion.Text = identityData.IdentParams.InterfCpuFwVersion;
            }
        }

        /// <summary>
        /// Opens a file dialog preset from the current path; confirming it sets the path text,
        /// which triggers parsing and saving.
        /// </summary>
        private void OpenFile_Click(object sender, EventArgs e)
        {
            try
            {
                //Open OpenFileDialog
                OpenFileDialog openFile    = new OpenFileDialog();
                openFile.Title              = Resources.ResourceManager.GetString("UpdateFirmwareOpenFile", m_cultureSwitcher.Language);
                openFile.Filter             = "Firmware (*.zfw)|*.zfw";
                openFile.FilterIndex        = 1;
                openFile.CheckFileExists    = true; // Say hello to usability

                try
                {
                    // These Path calls can throw for text that is not a valid path; the dialog
                    // then opens with its defaults.
                    openFile.InitialDirectory   = Path.GetDirectoryName(m_tbFwFile.Text);
                    openFile.FileName           = Path.GetFileName(m_tbFwFile.Text);
                }
                catch(Exception) { /* Not a valid filename ==> ignore */ }

                if (openFile.ShowDialog() == DialogResult.OK)
                {
                    if (openFile.FileName.Length > 0)
                    {
                       // Setting the text raises TextChanged, which saves the path and reads the
                       // archive.
                       m_tbFwFile.Text = openFile.FileName;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure is shown with the open-file title and logged when a logger exists.
                MessageBox.Show(ex.Message, Resources.ResourceManager.GetString("UpdateFirmwareOpenFile", m_cultureSwitcher.Language), MessageBoxButtons.OK, MessageBoxIcon.Error);

                if (m_logger != null)
                {
                    m_logger.Error("Fehler bei FirmwareUpdateCtrl:OpenFile_Click:", ex);
                }
            }
        }

        /// <summary>
        /// Asks for confirmation with the path, sends the whole file as one request and blocks in
        /// the modal dialog until the callback closes it.
        /// </summary>
        private void Transmit_Click(object sender, EventArgs e)
        {
            try
            {
                // Frage ob Firmware Download korrekt ist
                if (MessageBox.Show(String.Format(Resources.ResourceManager.GetString("MsgUpdateFirmwareFileDownloadQuestion", m_cultureSwitcher.Language), m_tbFwFile.Text),
                                    Resources.ResourceManager.GetString("UpdateFirmwareTransmit", m_cultureSwitcher.Language),
                                    MessageBoxButtons.YesNo,
                                    MessageBoxIcon.Question) == DialogResult.Yes)

                {
                    //Download is being executed
                    if (m_transService != null && m_transService.Connected)
                    {
                        // Reading the file throws for a missing or unreadable path; the catch
                        // block then shows the path in its error message.
                        TeleFirmwareDownloadReq req = new TeleFirmwareDownloadReq(System.IO.File.ReadAllBytes(m_tbFwFile.Text));
                        uint timeout = m_dataStorage.Get<uint>("Comm.Timeout.Firmware");
                        // Example: a firmware timeout of 60000 and a factor of 3 give 180000 on
                        // any interface other than EIP.
                        if (m_transService.ConnectedInterface != eConnectedInterface.EIP)
                        {
                            timeout *= m_dataStorage.Get<uint>("Comm.Timeout.FactorSlowConn");
                        }

                        // Each request gets a fresh GUID in "D" format (hyphenated) as its
                        // identifier, and the header type and destination come from the request
                        // itself.
                        m_transService.TransactionRequest(Guid.NewGuid().ToString("D"), req.Serialize(), m_lookup, OnTransactionCB, req.Header2Type, req.Header2Dest, timeout);
                        // The request is issued first because ShowDialog blocks until
                        // OnTransactionCB closes the dialog.
                        ProgressDlg.ShowDialog(this);                        
                    }
                    else
                    {
                        // This message is a fixed text and is not taken from the resources.
                        MessageBox.Show("No device connected!", null, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            catch (Exception ex)
            {
                // The resource string is formatted with the path and followed by the exception
                // text after a blank line.
                string msg = String.Format(Resources.ResourceManager.GetString("MsgUpdateFirmwareFileDownloadError", m_cultureSwitcher.Language), m_tbFwFile.Text);
                msg = msg + Environment.NewLine + Environment.NewLine + ex.Message;
                MessageBox.Show(msg, Resources.ResourceManager.GetString("UpdateFirmwareTransmit", m_cultureSwitcher.Language), MessageBoxButtons.OK, MessageBoxIcon.Error);

                if (m_logger != null)
                {
                    m_logger.Error(msg + " (FirmwareUpdateCtrl.Transmit_Click):", ex);
                }
            }
        }
       
        /// <summary>
        /// Follow-up commands are skipped, so only the final command closes the dialog; a null
        /// command or one with an exception then ends without a message, and otherwise the response
        /// is parsed before success is shown.
        /// </summary>
        public void OnTransactionCB(Telnelin.TransactionService.ITransactionCommand command)
        {
            // Ignore follow transaction. Wait for the last transaction -> Correct error handling
            if (command != null)
            {
                if (command.FollowFlag)
                {
                    return;
                }
            }

            //The ProgressDlg window is closed ->
            //Access to bound object (TransactionRequest up) must come from the user interface (UI) thread.
            //The Invoke property method may be used to marshal calls to the correct thread
            ProgressDlg.SynchronizedClose();
            
            //Es wurde kein spezifisches Datum abgefragt.
            if (command == null)
            {
                return;
            }

            //Es gab einen Fehler bei der Verbindung.
            if (command.Exception != null)
            {
                // The dialog is already closed, so a failed transaction ends here with no message.
                return;
            }

            //Daten wurden korrekt übertragen
            try
            {
                TeleFirmwareDownloadRes res = new TeleFirmwareDownloadRes();
                // Deserialize throwing on bad data sends control to the catch block instead of the
                // success message.
                res.Deserialize(command.RecvData);

                MessageBox.Show(Resources.ResourceManager.GetString("MsgUpdateFirmwareFileDownloadSuccess", m_cultureSwitcher.Language), Resources.ResourceManager.GetString("UpdateFirmwareTransmit", m_cultureSwitcher.Language), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                // String.Empty fills the path slot of the message, as no path is known here.
                string msg = String.Format(Resources.ResourceManager.GetString("MsgUpdateFirmwareFileDownloadError", m_cultureSwitcher.Language), String.Empty);
                msg = msg + Environment.NewLine + Environment.NewLine + ex.Message;
                MessageBox.Show(msg, Resources.ResourceManager.GetString("UpdateFirmwareTransmit", m_cultureSwitcher.Language), MessageBoxButtons.OK, MessageBoxIcon.Error);

                if (m_logger != null)
                {
                    m_logger.Error(msg + " (FirmwareUpdateCtrl.OnTransactionCB):", ex);
                }
            }
        }

        /// <summary>
        /// The path is saved before it is checked, so even an invalid text is stored and restored
        /// at next start.
        /// </summary>
        private void m_tbFwFile_TextChanged(object sender, EventArgs e)
        {
            setDataStorageValue(KEY_FW_UPDATE_FILE, m_tbFwFile.Text);
            // All file fields are cleared before parsing. A blank path, a path that names no file or
            // an archive that fails to parse then never leaves values from the previously chosen file.
            m_tbFileFirmwareVersion.Text        = String.Empty;
            m_tbFileComCpuVersion.Text          = String.Empty;
            m_tbFileProduct.Text                = String.Empty;
            m_tbFileCompany.Text                = string.Empty;
            m_tbFilePnFieldbusCpuVersion.Text   = string.Empty;
            m_tbFilePnInterfaceCpuVersion.Text  = string.Empty;

            try
            {
                // A blank or whitespace-only path, or one that names no file (such as a path still
                // being typed), only clears the fields. It shows no error.
                if (String.IsNullOrEmpty(m_tbFwFile.Text.Trim()) || !File.Exists(m_tbFwFile.Text))
                {
                    return;
                }
                // Opens the archive as a password-protected zip stream; the using block disposes
                // the stream after parsing.
                using (ZipInputStream toLoad = new ZipInputStream(File.OpenRead(m_tbFwFile.Text)))
                {
                    //Password
                    var tmpPw = XmlEntries.ConvertToByteArray("PLACEHOLDER_ARCHIVE_PASSWORD_BASE64", XmlEntryType.Base64);
                    // The archive password comes from a Base64 constant passed through the
                    // XorDeEncoder with key 0x01; the result is read back as UTF-8 from the same
                    // array.
                    IDecoder crypt = new XorDeEncoder(0x01);
                    CryptTool.DecodeBuffer(tmpPw, crypt);
                    toLoad.Password = Encoding.UTF8.GetString(tmpPw);

                    ZipEntry entry;
                    // Entries are read in order until one named exactly Information.xml is found;
                    // an archive without it leaves the file fields empty and shows no error.
                    while ((entry = toLoad.GetNextEntry()) != null)
                    {
                        if (entry.Name.Equals("Information.xml"))
                        {
                            // The buffer is sized from the size given in the entry's header.
                            byte[] buffer = new byte[entry.Size];
                            toLoad.Read(buffer, 0, buffer.Length);
                            using (MemoryStream memStream = new MemoryStream(buffer))
                            {
                                // The scanner section supplies version, product and company; the
                                // other sections each give one CPU version.
                                XmlSerializer serializer = new XmlSerializer(typeof(CFWInformation));
                                CFWInformation fwInformation = (CFWInformation)serializer.Deserialize(memStream);

                                m_tbFileFirmwareVersion.Text    = fwInformation.FwScanner.Version;
                                m_tbFileComCpuVersion.Text      = fwInformation.FwComCpu.Version;
                                m_tbFileProduct.Text            = fwInformation.FwScanner.Product;
                                m_tbFileCompany.Text            = fwInformation.FwScanner.Company;
                                m_tbFilePnFieldbusCpuVersion.Text = fwInformation.FwFieldbusCpu.Version;
                                if (!string.IsNullOrEmpty(fwInformation.FwFieldbusCpu.FieldbusType))
                                {
                                    // Example: version 1.2.3 with fieldbus type ABC is shown as
                                    // "1.2.3  (ABC)", with two spaces.
                                    m_tbFilePnFieldbusCpuVersion.Text += "  (" + fwInformation.FwFieldbusCpu.FieldbusType + ")";
                                }
                                m_tbFilePnInterfaceCpuVersion.Text = fwInformation.FwInterfaceCpu.Version;

                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure while opening, decrypting or parsing is shown with the path and
                // logged.
                string msg = String.Format(Resources.ResourceManager.GetString("MsgUpdateFirmwareFileInvalid", m_cultureSwitcher.Language), m_tbFwFile.Text);
                msg = msg + Environment.NewLine + Environment.NewLine + ex.Message;
                MessageBox.Show(msg, Resources.ResourceManager.GetString("UpdateFirmwareOpenFile", m_cultureSwitcher.Language), MessageBoxButtons.OK, MessageBoxIcon.Error);

                if (m_logger != null)
                {
                    m_logger.Error(msg + " (FirmwareUpdateCtrl:m_tbFwFile_TextChanged):", ex);
                }
            }
        }
        
        #region Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container before the base class releases the control.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FirmwareUpdateCtrl));
            this.m_lblDeviceComCpuVersion = new System.Windows.Forms.Label();
            this.m_gbFwFile = new Ixmerix.UIControlLibrary.LeGroupBox();
            this.m_lblFilePnInterfaceCpuVersion = new System.Windows.Forms.Label();
            this.m_lblFilePnFieldbusCpuVersion = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.m_tbFilePnInterfaceCpuVersion = new Ixmerix.UIControlLibrary.ReadOnlyTextBox();
            this.m_tbFilePnFieldbusCpuVersion = new Ixmerix.UIControlLibrary.ReadOnlyTextBox();
            this.m_lblFwFile = new System.Windows.Forms.Label();
            this.m_lblFileFirmwareVersion = new System.Windows.Forms.Label();
            this.m_tbFileFirmwareVersion = new Ixmerix.UIControlLibrary.ReadOnlyTextBox();
            this.m_tbFileComCpuVersion = new Ixmerix.UIControlLibrary.ReadOnlyTextBox();
            this.m_lblFileProduct = new System.Windows.Forms.Label();
            this.m_tbFwFile = new System.Windows.Forms.TextBox();
            this.m_lblFileComCpuVersion = new System.Windows.Forms.Label();
            this.m_tbFileProduct = new Ixmerix.UIControlLibrary.ReadOnlyTextBox();
            this.m_lblFileCompany = new System.Windows.Forms.Label();
            this.m_gbInfo = new Ixmerix.UIControlLibrary.LeGroupBox();
            this.m_lblDeviceVersion = new System.Windows.Forms.Label();
            this.m_lblDevicePnInterfaceCpuVersion = new System.Windows.Forms.Label();
            this.m_lblDevicePnFieldbusCpuVersion = new System.Windows.Forms.Label();
            this.m_tbDevicePnInterfaceCpuVersion = new Ixmerix.UIControlLibrary.ReadOnlyTextBox();
            this.m_tbDevicePnFieldbusCpuVersion = new Ixmerix.UIControlLibrary.ReadOnlyTextBox();
            this.m_lblDeviceFirmwareVersion = new System.Windows.Forms.Label();
            this.m_tbDeviceFirmwareVersion = new Ixmerix.UIControlLibrary.ReadOnlyTextBox();
            this.m_tbDeviceComCpuVersion = new Ixmerix.UIControlLibrary.ReadOnlyTextBox();
            this.m_tbFileCompany = new Ixmerix.UIControlLibrary.ReadOnlyTextBox();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_gbFwFile.SuspendLayout();
            this.m_gbInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_lblDeviceComCpuVersion
            // 
            resources.ApplyResources(this.m_lblDeviceComCpuVersion, "m_lblDeviceComCpuVersion");
            this.m_lblDeviceComCpuVersion.Name = "m_lblDeviceComCpuVersion";
            // 
            // m_gbFwFile
            // 
            resources.ApplyResources(this.m_gbFwFile, "m_gbFwFile");
            this.m_gbFwFile.Controls.Add(this.label1);
            this.m_gbFwFile.Controls.Add(this.m_lblFilePnInterfaceCpuVersion);
            this.m_gbFwFile.Controls.Add(this.m_lblFilePnFieldbusCpuVersion);
            this.m_gbFwFile.Controls.Add(this.m_tbFilePnInterfaceCpuVersion);
            this.m_gbFwFile.Controls.Add(this.m_tbFilePnFieldbusCpuVersion);
            this.m_gbFwFile.Controls.Add(this.m_lblFwFile);
            this.m_gbFwFile.Controls.Add(this.m_lblFileFirmwareVersion);
            this.m_gbFwFile.Controls.Add(this.m_tbFileFirmwareVersion);
            this.m_gbFwFile.Controls.Add(this.m_tbFileComCpuVersion);
            this.m_gbFwFile.Controls.Add(this.m_lblFileProduct);
            this.m_gbFwFile.Controls.Add(this.m_tbFwFile);
            this.m_gbFwFile.Controls.Add(this.m_lblFileComCpuVersion);
            this.m_gbFwFile.Controls.Add(this.m_tbFileCompany);
            this.m_gbFwFile.Controls.Add(this.m_tbFileProduct);
            this.m_gbFwFile.Controls.Add(this.m_lblFileCompany);
            this.m_gbFwFile.Name = "m_gbFwFile";
            // 
            // m_lblFilePnInterfaceCpuVersion
            // 
            resources.ApplyResources(this.m_lblFilePnInterfaceCpuVersion, "m_lblFilePnInterfaceCpuVersion");
            this.m_lblFilePnInterfaceCpuVersion.Name = "m_lblFilePnInterfaceCpuVersion";
            // 
            // m_lblFilePnFieldbusCpuVersion
            // 
            resources.ApplyResources(this.m_lblFilePnFieldbusCpuVersion, "m_lblFilePnFieldbusCpuVersion");
            this.m_lblFilePnFieldbusCpuVersion.Name = "m_lblFilePnFieldbusCpuVersion";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // m_tbFilePnInterfaceCpuVersion
            // 
            resources.ApplyResources(this.m_tbFilePnInterfaceCpuVersion, "m_tbFilePnInterfaceCpuVersion");
            this.m_tbFilePnInterfaceCpuVersion.Name = "m_tbFilePnInterfaceCpuVersion";
            this.m_tbFilePnInterfaceCpuVersion.ReadOnly = true;
            // 
            // m_tbFilePnFieldbusCpuVersion
            // 
            resources.ApplyResources(this.m_tbFilePnFieldbusCpuVersion, "m_tbFilePnFieldbusCpuVersion");
            this.m_tbFilePnFieldbusCpuVersion.Name = "m_tbFilePnFieldbusCpuVersion";
            this.m_tbFilePnFieldbusCpuVersion.ReadOnly = true;
            // 
            // m_lblFwFile
            // 
            resources.ApplyResources(this.m_lblFwFile, "m_lblFwFile");
            this.m_lblFwFile.Name = "m_lblFwFile";
            // 
            // m_lblFileFirmwareVersion
            // 
            resources.ApplyResources(this.m_lblFileFirmwareVersion, "m_lblFileFirmwareVersion");
            this.m_lblFileFirmwareVersion.Name = "m_lblFileFirmwareVersion";
            // 
            // m_tbFileFirmwareVersion
            // 
            resources.ApplyResources(this.m_tbFileFirmwareVersion, "m_tbFileFirmwareVersion");
            this.m_tbFileFirmwareVersion.Name = "m_tbFileFirmwareVersion";
            this.m_tbFileFirmwareVersion.ReadOnly = true;
            // 
            // m_tbFileComCpuVersion
            // 
            resources.ApplyResources(this.m_tbFileComCpuVersion, "m_tbFileComCpuVersion");
            this.m_tbFileComCpuVersion.Name = "m_tbFileComCpuVersion";
            this.m_tbFileComCpuVersion.ReadOnly = true;
            // 
            // m_lblFileProduct
            // 
            resources.ApplyResources(this.m_lblFileProduct, "m_lblFileProduct");
            this.m_lblFileProduct.Name = "m_lblFileProduct";
            // 
            // m_tbFwFile
            // 
            resources.ApplyResources(this.m_tbFwFile, "m_tbFwFile");
            this.m_tbFwFile.Name = "m_tbFwFile";
            this.m_tbFwFile.TextChanged += new System.EventHandler(this.m_tbFwFile_TextChanged);
            // 
            // m_lblFileComCpuVersion
            // 
            resources.ApplyResources(this.m_lblFileComCpuVersion, "m_lblFileComCpuVersion");
            this.m_lblFileComCpuVersion.Name = "m_lblFileComCpuVersion";
            // 
            // m_tbFileProduct
            // 
            resources.ApplyResources(this.m_tbFileProduct, "m_tbFileProduct");
            this.m_tbFileProduct.Name = "m_tbFileProduct";
            this.m_tbFileProduct.ReadOnly = true;
            // 
            // m_lblFileCompany
            // 
            resources.ApplyResources(this.m_lblFileCompany, "m_lblFileCompany");
            this.m_lblFileCompany.Name = "m_lblFileCompany";
            // 
            // m_gbInfo
            // 
            resources.ApplyResources(this.m_gbInfo, "m_gbInfo");
            this.m_gbInfo.Controls.Add(this.m_lblDeviceVersion);
            this.m_gbInfo.Controls.Add(this.m_lblDevicePnInterfaceCpuVersion);
            this.m_gbInfo.Controls.Add(this.m_lblDevicePnFieldbusCpuVersion);
            this.m_gbInfo.Controls.Add(this.m_tbDevicePnInterfaceCpuVersion);
            this.m_gbInfo.Controls.Add(this.m_tbDevicePnFieldbusCpuVersion);
            this.m_gbInfo.Controls.Add(this.m_lblDeviceFirmwareVersion);
            this.m_gbInfo.Controls.Add(this.m_tbDeviceFirmwareVersion);
            this.m_gbInfo.Controls.Add(this.m_tbDeviceComCpuVersion);
            this.m_gbInfo.Controls.Add(this.m_lblDeviceComCpuVersion);
            this.m_gbInfo.Name = "m_gbInfo";
            // 
            // m_lblDeviceVersion
            // 
            resources.ApplyResources(this.m_lblDeviceVersion, "m_lblDeviceVersion");
            this.m_lblDeviceVersion.Name = "m_lblDeviceVersion";
            // 
            // m_lblDevicePnInterfaceCpuVersion
            // 
            resources.ApplyResources(this.m_lblDevicePnInterfaceCpuVersion, "m_lblDevicePnInterfaceCpuVersion");
            this.m_lblDevicePnInterfaceCpuVersion.Name = "m_lblDevicePnInterfaceCpuVersion";
            // 
            // m_lblDevicePnFieldbusCpuVersion
            // 
            resources.ApplyResources(this.m_lblDevicePnFieldbusCpuVersion, "m_lblDevicePnFieldbusCpuVersion");
            this.m_lblDevicePnFieldbusCpuVersion.Name = "m_lblDevicePnFieldbusCpuVersion";
            // 
            // m_tbDevicePnInterfaceCpuVersion
            // 
            resources.ApplyResources(this.m_tbDevicePnInterfaceCpuVersion, "m_tbDevicePnInterfaceCpuVersion");
            this.m_tbDevicePnInterfaceCpuVersion.Name = "m_tbDevicePnInterfaceCpuVersion";
            this.m_tbDevicePnInterfaceCpuVersion.ReadOnly = true;
            // 
            // m_tbDevicePnFieldbusCpuVersion
            // 
            resources.ApplyResources(this.m_tbDevicePnFieldbusCpuVersion, "m_tbDevicePnFieldbusCpuVersion");
            this.m_tbDevicePnFieldbusCpuVersion.Name = "m_tbDevicePnFieldbusCpuVersion";
            this.m_tbDevicePnFieldbusCpuVersion.ReadOnly = true;
            // 
            // m_lblDeviceFirmwareVersion
            // 
            resources.ApplyResources(this.m_lblDeviceFirmwareVersion, "m_lblDeviceFirmwareVersion");
            this.m_lblDeviceFirmwareVersion.Name = "m_lblDeviceFirmwareVersion";
            // 
            // m_tbDeviceFirmwareVersion
            // 
            resources.ApplyResources(this.m_tbDeviceFirmwareVersion, "m_tbDeviceFirmwareVersion");
            this.m_tbDeviceFirmwareVersion.Name = "m_tbDeviceFirmwareVersion";
            this.m_tbDeviceFirmwareVersion.ReadOnly = true;
            // 
            // m_tbDeviceComCpuVersion
            // 
            resources.ApplyResources(this.m_tbDeviceComCpuVersion, "m_tbDeviceComCpuVersion");
            this.m_tbDeviceComCpuVersion.Name = "m_tbDeviceComCpuVersion";
            this.m_tbDeviceComCpuVersion.ReadOnly = true;
            // 
            // m_tbFileCompany
            // 
            resources.ApplyResources(this.m_tbFileCompany, "m_tbFileCompany");
            this.m_tbFileCompany.Name = "m_tbFileCompany";
            this.m_tbFileCompany.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn1
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn2
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn2, "dataGridViewTextBoxColumn2");
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn3
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn3, "dataGridViewTextBoxColumn3");
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // FirmwareUpdateCtrl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_gbInfo);
            this.Controls.Add(this.m_gbFwFile);
            this.Name = "FirmwareUpdateCtrl";
            this.m_gbFwFile.ResumeLayout(false);
            this.m_gbFwFile.PerformLayout();
            this.m_gbInfo.ResumeLayout(false);
            this.m_gbInfo.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        #endregion

        #region Designer generated variables
        /// <summary>
        /// The m_tbDevice boxes are filled by UpdateValues and the m_tbFile boxes by
        /// m_tbFwFile_TextChanged.
        /// </summary>
        private Ixmerix.UIControlLibrary.ReadOnlyTextBox m_tbDeviceFirmwareVersion;
        private Ixmerix.UIControlLibrary.LeGroupBox m_gbFwFile;
        private System.Windows.Forms.Label m_lblFwFile;
        /// <summary>
        /// The only editable box; its TextChanged handler drives saving and parsing of the path.
        /// </summary>
        private System.Windows.Forms.TextBox m_tbFwFile;
        private Ixmerix.UIControlLibrary.LeGroupBox m_gbInfo;
        private System.Windows.Forms.Label m_lblFileFirmwareVersion;
        private System.Windows.Forms.Label m_lblFileProduct;
        private Ixmerix.UIControlLibrary.ReadOnlyTextBox m_tbFileCompany;
        private Ixmerix.UIControlLibrary.ReadOnlyTextBox m_tbFileProduct;
        private System.Windows.Forms.Label m_lblFileCompany;
        private Ixmerix.UIControlLibrary.ReadOnlyTextBox m_tbFileFirmwareVersion;
        private Ixmerix.UIControlLibrary.ReadOnlyTextBox m_tbFileComCpuVersion;
        private System.Windows.Forms.Label m_lblFileComCpuVersion;
        private Ixmerix.UIControlLibrary.ReadOnlyTextBox m_tbDeviceComCpuVersion;
        private System.Windows.Forms.Label m_lblDeviceComCpuVersion;
        private System.Windows.Forms.Label m_lblDeviceFirmwareVersion;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.Label m_lblFilePnInterfaceCpuVersion;
        private System.Windows.Forms.Label m_lblFilePnFieldbusCpuVersion;
        private Ixmerix.UIControlLibrary.ReadOnlyTextBox m_tbFilePnInterfaceCpuVersion;
        private Ixmerix.UIControlLibrary.ReadOnlyTextBox m_tbFilePnFieldbusCpuVersion;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label m_lblDeviceVersion;
        private System.Windows.Forms.Label m_lblDevicePnInterfaceCpuVersion;
        private System.Windows.Forms.Label m_lblDevicePnFieldbusCpuVersion;
        private Ixmerix.UIControlLibrary.ReadOnlyTextBox m_tbDevicePnInterfaceCpuVersion;
        private Ixmerix.UIControlLibrary.ReadOnlyTextBox m_tbDevicePnFieldbusCpuVersion;

        #endregion
    }
}
