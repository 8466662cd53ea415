/*
 * Provides a panel that lets the user pick a zipped firmware file, shows the versions stored in
 * that file next to the versions the connected device reports, and sends the file to the device.
 * Services come from the lookup passed to the constructor, and any of them may be missing. Two
 * toolbar buttons are built once and added to the shared tool strip whenever the panel gets a
 * parent. Setting the path stores it and reads Information.xml from the password-protected archive
 * to fill the file fields. Transmit sends the whole file as one transaction and blocks on a
 * progress dialog until OnTransactionCB closes it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;

using ICSharpCode.SharpZipLib.Zip;

using Telnelin.Services;
using Telnelin.UIControlLibrary;
using Telnelin.I18N;
using Telnelin.UIControlLibrary.Progress;

using Ixmerix.UIControlLibrary;

using Telnelin.RS6045.DeviceIdentityService;
using Alrotra.Telegrams.RS.Common;
using Telnelin.RS6045.TransactionService;
using Alrotra.Telegrams.RS.Common.Ident;
using Alrotra.RS.Common;
using Alrotra.Telegrams.RS.Base;
using Telnelin.TransactionService;
using IDeviceIdentityService=Telnelin.RS6045.DeviceIdentityService.IDeviceIdentityService<Alrotra.Telegrams.RS.Common.Ident.IdentParamsRsl200>;
using Telnelin.Common.Data;
using log4net;

namespace Alrotra.PlutoUI.Service
{
    public class FirmwareUpdateCtrl : DtmAppContentBase
    {
        #region Members
        // Service 
        private Lookup m_lookup;
        /// <summary>
        /// Buttons created once by InitializeToolBar; they are only placed on the shared tool strip
        /// when the panel gets a parent.
        /// </summary>
        private ToolStripItemList m_toolStripItems;
        private LeToolStrip m_toolStripService;
        private IRS6045TransactionService m_transService;
        private EventClient m_eventClient;
        /// <summary>
        /// Source of the device's current identity, read once each time the panel is attached;
        /// later changes arrive through the event client.
        /// </summary>
        private IDeviceIdentityService m_identityService;
        private CultureSwitcher m_cultureSwitcher;
        private DataStorage m_dataStorage;
        private ILog m_logger;
       
        /// <summary>
        /// Button names are the only link to the items once they sit on the shared strip;
        /// SetConnectionStateDependencies looks the transmit button up by this name.
        /// </summary>
        private const string TOOLSTRIPITEM_NAME_OPENFILE = "OpenFwFile";
        private const string TOOLSTRIPITEM_NAME_TRANSMIT = "TransmitFwFile";
        /// <summary>
        /// Data storage key under which the last chosen firmware path is kept between sessions.
        /// </summary>
        private const string KEY_FW_UPDATE_FILE = "FirmwareUpdateCtrl.Path.FwFile";
        private DataTable dt = new DataTable();

        /// <summary>
        /// Created lazily by the ProgressDlg property and reused for every transmission.
        /// </summary>
        private ProgressDlg m_progressDlg;
        #endregion
        #region Properties
        /// <summary>
        /// Builds the dialog on first use as a marquee bar with no cancel button, so the user
        /// cannot dismiss it; the final transaction callback closes it through SynchronizedClose.
        /// </summary>
        public ProgressDlg ProgressDlg
        {
            get
            {
                if (m_progressDlg == null)
                {
                    m_progressDlg = new ProgressDlg(m_cultureSwitcher);
                    m_progressDlg.Text = " ";
                    m_progressDlg.Hinweis.Text = Properties.Resources.ResourceManager.GetString("UpdateFirmwareTransmit", m_cultureSwitcher.Language);
                    m_progressDlg.ProgressBar.Style = ProgressBarStyle.Marquee;
                    m_progressDlg.BtnCancel.Visible = false;
                }
                return m_progressDlg;
            }
        }

        #endregion
        #region Constructors
        /// <summary>
        /// InitializeComponent must run first because every later step touches the designer
        /// controls.
        /// </summary>
        public FirmwareUpdateCtrl( Lookup lookup)
        {
            m_lookup = lookup;

            InitializeComponent();
            // Scales the designer's minimum scroll width to the screen DPI before the services are
            // looked up.
            SetAutoScrollMinWidth();

            // With a null lookup every service field stays null and the panel works without
            // storage, logging or device access.
            if (m_lookup != null)
            {
                m_toolStripService  = m_lookup.LookFor<LeToolStrip>();
                m_transService      = m_lookup.LookFor<IRS6045TransactionService>();
                m_eventClient       = m_lookup.LookFor<EventClient>();
                m_identityService   = m_lookup.LookFor<IDeviceIdentityService>();
                m_cultureSwitcher   = m_lookup.LookFor<CultureSwitcher>();
                m_dataStorage       = m_lookup.LookFor<DataStorage>();

                var logService = m_lookup.LookFor<Telnelin.LogService.ILogService>();
                if (logService != null)
                {
                    m_logger = logService.GetLogger(this.GetType().ToString());
                }
            }

            if (m_cultureSwitcher != null)
            {
                m_cultureSwitcher.ApplyLanguage(this);
            }

            if (m_eventClient != null)
            {
                // Keeps the transmit button's enabled state in step with the device connection
                // while the panel exists.
                m_eventClient.ConnectionStateChanged += new Action<ConnectionStateChangedEventArgs>(OnConnectionStateChanged);
            }

            // The stored path is restored last because assigning it raises TextChanged, whose
            // handler needs m_dataStorage and m_cultureSwitcher already set; with an empty stored
            // path the text does not change and nothing is parsed.
            InitializeToolBar();

            // Datastorage
            m_tbFwFile.Text = getDataStorageValue(KEY_FW_UPDATE_FILE);
        }

        /// <summary>
        /// Registers the key with an empty default the first time it is read, so later Set calls
        /// find it; returns an empty string when there is no storage.
        /// </summary>
        private string getDataStorageValue(string key)
        {
            string value = string.Empty;

            if (m_dataStorage != null)
            {
                if (!m_dataStorage.Contains(key))
                {
                    m_dataStorage.Add(key, Telnelin.Common.Data.StorageType.ScanSoftParams, string.Empty);
                }
                value = m_dataStorage.Get<string>(key, string.Empty);
            }

            return value;
        }

        /// <summary>
        /// Writes are silently dropped when no data storage service was found.
        /// </summary>
        private void setDataStorageValue(string key, string value)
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
        /// Enables every tool strip item named TOOLSTRIPITEM_NAME_TRANSMIT, searching nested items
        /// too, only while the transaction service reports a connection; without a transaction
        /// service the state is left as it is.
        /// </summary>
        private void SetConnectionStateDependencies()
        {
            if (m_transService != null)
            {
                bool isDeviceConnected = m_transService.Connected;

                foreach (ToolStripItem item in m_toolStripService.Items.Find(TOOLSTRIPITEM_NAME_TRANSMIT, true))
                {
                    item.Enabled = isDeviceConnected;
                }
            }
        }

        /// <summary>
        /// Only builds the buttons; OnParentChanged is what puts them on the shared tool strip.
        /// </summary>
        public void InitializeToolBar()
        {
            LeToolStripButton butt = null;

            m_toolStripItems = new ToolStripItemList(5);

            #region Open file
            butt = new LeToolStripButton();
            butt.Name = TOOLSTRIPITEM_NAME_OPENFILE;
            butt.ToolTipText = Properties.Resources.ResourceManager.GetString("UpdateFirmwareOpenFile", m_cultureSwitcher.Language);
            butt.DisplayStyle = ToolStripItemDisplayStyle.Image;
            butt.Image = Ixmerix.UIControlLibrary.Properties.Resources.ImportFirmwareFile32;
            butt.Alignment = ToolStripItemAlignment.Left;
            butt.Click += new EventHandler(OpenFile_Click);
            m_toolStripItems.Add(butt);
            #endregion

            #region Transmit file
            butt = new LeToolStripButton();
            butt.Name = TOOLSTRIPITEM_NAME_TRANSMIT;
            butt.ToolTipText = Properties.Resources.ResourceManager.GetString("UpdateFirmwareTransmit", m_cultureSwitcher.Language);
            butt.DisplayStyle = ToolStripItemDisplayStyle.Image;
            butt.Image = Ixmerix.UIControlLibrary.Properties.Resources.FirmwareFileToDevice32;
            butt.Alignment = ToolStripItemAlignment.Left;
            butt.Click += new EventHandler(Transmit_Click);
            m_toolStripItems.Add(butt);
            #endregion
        }

        /// <summary>
        /// Attaching runs the whole setup: add the buttons, set the transmit state, show the device
        /// versions and subscribe to identity changes. Detaching only unsubscribes, so no identity
        /// updates reach a panel that is not shown.
        /// </summary>
        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);

            if (this.Parent != null)
            {
                if (m_toolStripItems != null)
                {
                    m_toolStripService.Items.AddRange(m_toolStripItems.ToArray());
                }

                SetConnectionStateDependencies();
                // Shows the current device versions at once instead of waiting for the next change
                // event.
                UpdateValues(m_identityService.DeviceIdentData);
                m_eventClient.DeviceIdentDataChanged    += DeviceIdentDataChanged;
            }
            else
            {
                m_eventClient.DeviceIdentDataChanged    -= DeviceIdentDataChanged;
            }
        }

        /// <summary>
        /// Widens only the width of AutoScrollMinSize by the DPI step: for example 600 at 144 DPI
        /// is above 120 but not 144, so it becomes 900; at 192 DPI it becomes 1200, and at 96 DPI
        /// or less it stays 600.
        /// </summary>
        private void SetAutoScrollMinWidth()
        {
            using (Graphics graphics = this.CreateGraphics())
            {
                float Dpi = graphics.DpiX;

                if (Dpi > 144.0f)
                {
                    AutoScrollMinSize = new System.Drawing.Size(AutoScrollMinSize.Width * 2, AutoScrollMinSize.Height);
                }
                else if (Dpi > 120.0f)
                {
                    AutoScrollMinSize = new System.Drawing.Size((int)(AutoScrollMinSize.Width * 1.5), AutoScrollMinSize.Height);
                }
                else if (Dpi > 96.0f)
                {
                    AutoScrollMinSize = new System.Drawing.Size((int)(AutoScrollMinSize.Width * 1.25), AutoScrollMinSize.Height);
                }
            }
        }
            

        /// <summary>
        /// An argument of any other type casts to null, which UpdateValues ignores.
        /// </summary>
        private void DeviceIdentDataChanged(object obj)
        {
            UpdateValues(obj as IDeviceIdentityData<IdentParamsRsl200>);
        }
        #endregion
        #region Methods
        /// <summary>
        /// Null data leaves the three device fields showing their previous values.
        /// </summary>
        private void UpdateValues(IDeviceIdentityData<IdentParamsRsl200> identityData)
        {
            if (identityData != null)
            {
                m_tbEvalUnitFirmwareVersion.Text    = identityData.IdentParams.FwVersion.VersionString;
                m_tbDeviceComCpuVersion.Text        = identityData.IdentParams.ComFwVersion;
                m_tbMeasUnitFirmwareVersion.Text    = identityData.IdentParams.MeasHeadFwVersion;
            }
        }
        
        /// <summary>
        /// Assigning the chosen path raises TextChanged, which stores the path and parses the file.
        /// </summary>
        private void OpenFile_Click(object sender, System.EventArgs e)
        {
            try
            {
                OpenFileDialog dlgFile = new OpenFileDialog();
                dlgFile.Title = Properties.Resources.ResourceManager.GetString("UpdateFirmwareOpenFile", m_cultureSwitcher.Language);
                dlgFile.Filter = "Firmware (*.zfw)|*.zfw";
                dlgFile.FilterIndex = 1;
                dlgFile.CheckFileExists = true;

                try
                {
                    // Errors from a malformed current path are swallowed so the dialog still
                    // opens, just without a preset folder or name.
                    dlgFile.InitialDirectory = Path.GetDirectoryName(m_tbFwFile.Text);
                    dlgFile.FileName = Path.GetFileName(m_tbFwFile.Text);
                }
                catch (Exception)
                {
                }

                // Cancelling leaves the current path and file fields untouched.
                if (dlgFile.ShowDialog() == DialogResult.OK && dlgFile.FileName.Length > 0)
                {
                    m_tbFwFile.Text = dlgFile.FileName;
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Properties.Resources.ResourceManager.GetString("UpdateFirmwareOpenFile", m_cultureSwitcher.Language), MessageBoxButtons.OK, MessageBoxIcon.Error);
                if (m_logger != null)
                {
                    m_logger.Error("Fehler bei FirmwareUpdateCtrl:OpenFile_Click:", ex);
                }
            }
        }
        
        /// <summary>
        /// Order matters: confirm, check the connection, read the file, send the request, then
        /// block on the progress dialog until the callback closes it.
        /// </summary>
        private void Transmit_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (MessageBox.Show(string.Format(Properties.Resources.ResourceManager.GetString("MsgUpdateFirmwareFileDownloadQuestion", m_cultureSwitcher.Language), m_tbFwFile.Text),
                                    Properties.Resources.ResourceManager.GetString("UpdateFirmwareTransmit", m_cultureSwitcher.Language),
                                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }

                // When there is no connection the user gets an error box and nothing is read or
                // sent.
                if (m_transService != null && m_transService.Connected)
                {
                    // The whole file is read into memory; a missing or unreadable file throws here
                    // and ends in the error box below.
                    TeleFirmwareDownloadReq req = new TeleFirmwareDownloadReq(File.ReadAllBytes(m_tbFwFile.Text));

                    // Transfer timeout in seconds: 60 over Ethernet, 600 over any other interface.
                    uint timeout = (m_transService.ConnectedInterface == eConnectedInterface.Ethernet ? 60u : 600u); // seconds
                    // Each request gets a new GUID in hyphenated "D" form as its transaction id,
                    // with OnTransactionCB as the result callback.
                    m_transService.TransactionRequest(Guid.NewGuid().ToString("D"), req.Serialize(), m_lookup, new TransactionCB(OnTransactionCB), req.Header2Type, req.Header2Dest, timeout);

                    // Modal, so the panel stays blocked until OnTransactionCB closes the dialog.
                    ProgressDlg.ShowDialog(this);
                }
                else
                {
                    MessageBox.Show("No device connected!", null, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                // Names the file that failed, then appends the exception text after a blank line.
                string msg = string.Format(Properties.Resources.ResourceManager.GetString("MsgUpdateFirmwareFileDownloadError", m_cultureSwitcher.Language), m_tbFwFile.Text);
                msg += Environment.NewLine + Environment.NewLine + ex.Message;
                MessageBox.Show(msg, Properties.Resources.ResourceManager.GetString("UpdateFirmwareTransmit", m_cultureSwitcher.Language), MessageBoxButtons.OK, MessageBoxIcon.Error);

                if (m_logger != null)
                {
                    m_logger.Error(msg + " (FirmwareUpdateCtrl.Transmit_Click):", ex);
                }
            }
        }
        
        /// <summary>
        /// Closes the progress dialog on the final callback and reports success when the response
        /// telegram deserializes.
        /// </summary>
        public void OnTransactionCB(ITransactionCommand command)
        {
            // Callbacks with FollowFlag set are intermediate, so they are ignored and the dialog
            // stays open until the last one arrives.
            if(command != null && command.FollowFlag)
            {
                return;
            }

            // Closed before the null and exception checks, so even a failed or empty result
            // unblocks Transmit_Click.
            ProgressDlg.SynchronizedClose();
            if (command == null)
            {
                return;
            }

            // A transaction that ended with an exception closes the dialog and shows no message.
            if(command.Exception != null)
            {
                return;
            }

            try
            {
                // The response content is not checked; success is reported whenever deserializing
                // the received data does not throw.
                TeleFirmwareDownloadRes res = new TeleFirmwareDownloadRes();
                res.Deserialize(command.RecvData);
                MessageBox.Show(Properties.Resources.ResourceManager.GetString("MsgUpdateFirmwareFileDownloadSuccess", m_cultureSwitcher.Language), 
                                Properties.Resources.ResourceManager.GetString("UpdateFirmwareTransmit", m_cultureSwitcher.Language),
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                // Uses an empty string for the file name placeholder because the path is not at
                // hand in this callback.
                string msg = string.Format(Properties.Resources.ResourceManager.GetString("MsgUpdateFirmwareFileDownloadError", m_cultureSwitcher.Language), string.Empty);
                msg += Environment.NewLine + Environment.NewLine + ex.Message;
                MessageBox.Show(msg, Properties.Resources.ResourceManager.GetString("UpdateFirmwareTransmit", m_cultureSwitcher.Language), MessageBoxButtons.OK, MessageBoxIcon.Error);

                if (m_logger != null)
                {
                    m_logger.Error(msg + " (FirmwareUpdateCtrl.OnTransactionCB):", ex);
                }
            }
        }

        /// <summary>
        /// Also raised from the constructor when a stored path is restored, so a stored file that
        /// is no readable archive shows its error while the panel is being built.
        /// </summary>
        private void m_tbFwFile_TextChanged(object sender, EventArgs e)
        {
            // The path is stored before it is checked, so even a path that does not exist yet is
            // restored next time.
            setDataStorageValue(KEY_FW_UPDATE_FILE, m_tbFwFile.Text);

            // Reset
            m_tbFileEvalUnitFirmwareVersion.Text = string.Empty;
            m_tbFileMeasUnitFirmwareVersion.Text = string.Empty;
            m_tbFileComCpuVersion.Text = string.Empty;
            m_tbFileProduct.Text = string.Empty;
            m_tbFileCompany.Text = string.Empty;

            // Evaluate fwFile
            try
            {
                // A blank path, or one that names no file (such as a path still being typed),
                // leaves the file fields cleared without an error.
                if (String.IsNullOrEmpty(m_tbFwFile.Text.Trim()) || !File.Exists(m_tbFwFile.Text))
                {
                    return;
                }

                // Disposing the zip stream at the end of the using block also ends the read of the
                // file opened here.
                using (ZipInputStream zipInputStream = new ZipInputStream(File.OpenRead(m_tbFwFile.Text)))
                {
                    // The archive password is built at run time by converting a Base64 value and
                    // running the library XOR decoder with key 1 over the bytes, then reading them
                    // as UTF-8.
                    byte[] content = Telnelin.DevicePool.XmlEntries.ConvertToByteArray("YmlPRHNuSlM=", Telnelin.DevicePool.XmlEntryType.Base64);
                    Telnelin.Common.Crypt.CryptTool.DecodeBuffer(content, new Telnelin.Common.Crypt.XorDeEncoder((byte)1));
                    String password = Encoding.UTF8.GetString(content);

                    zipInputStream.Password = password;
                    ZipEntry entry = null;
                    // Walks the entries in order until GetNextEntry returns null; an archive
                    // without the information entry leaves the file fields empty and shows no
                    // error.
                    while ((entry = zipInputStream.GetNextEntry()) != null)
                    {
                        // Exact, case-sensitive match on the entry name.
                        if (entry.Name.Equals(@"Information.xml"))
                        {
                            // Beim Decoden der Entry wird ein array genutzt. In StreamReader soll angeblich nicht mehr genutzt werden.
                            byte[] Buffer = new byte[entry.Size];
                            int offset = 0;
                            int read;
                            // Read may return fewer bytes than asked, so reading repeats until the
                            // buffer is full or the stream ends; for example a 1000 byte entry
                            // could arrive as 512 and then 488 bytes.
                            while (offset < Buffer.Length && (read = zipInputStream.Read(Buffer, offset, Buffer.Length - offset)) > 0)
                            {
                                offset += read;
                            }
                            System.Xml.XmlReaderSettings settings = new System.Xml.XmlReaderSettings();
                            // DTDs are rejected and external resolution is off, so parsing uses
                            // only the bytes of this entry.
                            settings.DtdProcessing = System.Xml.DtdProcessing.Prohibit;
                            settings.XmlResolver = null;
                            using (MemoryStream MemStream = new MemoryStream(Buffer))
                            using (System.Xml.XmlReader reader = System.Xml.XmlReader.Create(MemStream, settings))
                            {
                                // Deserialization fails with an exception when the XML does not
                                // match CFWInformation, and that exception ends in the invalid
                                // file message.
                                System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(Alrotra.Telegrams.RS.Pluto.CFWInformation));
                                Alrotra.Telegrams.RS.Pluto.CFWInformation info = (Alrotra.Telegrams.RS.Pluto.CFWInformation)serializer.Deserialize(reader);
                                m_tbFileEvalUnitFirmwareVersion.Text = info.FwEvalUnit.Version;
                                m_tbFileMeasUnitFirmwareVersion.Text = info.FwMeasUnit.Version;
                                m_tbFileComCpuVersion.Text = info.FwComCpu.Version;
                                // Product and company are both taken from the evaluation unit
                                // section.
                                m_tbFileProduct.Text = info.FwEvalUnit.Product;
                                m_tbFileCompany.Text = info.FwEvalUnit.Company;
                                // Stops after the first matching entry; the rest of the archive is
                                // not read.
                                break;
                            }
                        }
                    } // while
                } // using
            }
            catch (Exception ex)
            {
                // Any failure while opening, decrypting or parsing ends here with the path in the
                // message; the fields cleared above stay empty.
                string msg = string.Format(Properties.Resources.ResourceManager.GetString("MsgUpdateFirmwareFileInvalid", m_cultureSwitcher.Language), m_tbFwFile.Text);
                msg += Environment.NewLine + Environment.NewLine + ex.Message;
                MessageBox.Show(msg, Properties.Resources.ResourceManager.GetString("UpdateFirmwareOpenFile", m_cultureSwitcher.Language),
                                MessageBoxButtons.OK, MessageBoxIcon.Error);

                if (m_logger != null)
                {
                    m_logger.Error(msg + " (FirmwareUpdateCtrl:m_tbFwFile_TextChanged):", ex);
                }
            }
        }

        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Designer container for components; released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Ixmerix.UIControlLibrary.ReadOnlyTextBox m_tbEvalUnitFirmwareVersion;
        private Ixmerix.UIControlLibrary.LeGroupBox m_gbFwFile;
        private System.Windows.Forms.Label m_lblFwFile;
        private System.Windows.Forms.TextBox m_tbFwFile;
        private Ixmerix.UIControlLibrary.LeGroupBox m_gbInfo;
        private System.Windows.Forms.Label m_lblFileEvalUnitFirmwareVersion;
        private System.Windows.Forms.Label m_lblFileProduct;
        private Ixmerix.UIControlLibrary.ReadOnlyTextBox m_tbFileCompany;
        private Ixmerix.UIControlLibrary.ReadOnlyTextBox m_tbFileProduct;
        private System.Windows.Forms.Label m_lblFileCompany;
        private Ixmerix.UIControlLibrary.ReadOnlyTextBox m_tbFileEvalUnitFirmwareVersion;
        private Ixmerix.UIControlLibrary.ReadOnlyTextBox m_tbFileComCpuVersion;
        private System.Windows.Forms.Label m_lblFileComCpuVersion;
        private Ixmerix.UIControlLibrary.ReadOnlyTextBox m_tbDeviceComCpuVersion;
        private System.Windows.Forms.Label m_lblDeviceComCpuVersion;
        private System.Windows.Forms.Label m_lblEvalUnitFirmwareVersion;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label m_lblDeviceVersion;
        private System.Windows.Forms.Label m_lblFileMeasUnitFirmwareVersion;
        private Ixmerix.UIControlLibrary.ReadOnlyTextBox m_tbFileMeasUnitFirmwareVersion;
        private System.Windows.Forms.Label m_lblMeasUnitFirmwareVersion;
        private Ixmerix.UIControlLibrary.ReadOnlyTextBox m_tbMeasUnitFirmwareVersion;

        /// <summary>
        /// Releases the designer components, then lets the base class dispose the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout code; every control takes its text, position and size from the resource
        /// file. The TextChanged handler is wired here, so it is already live when the constructor
        /// restores the stored path.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FirmwareUpdateCtrl));
            this.m_tbEvalUnitFirmwareVersion = new Ixmerix.UIControlLibrary.ReadOnlyTextBox();
            this.m_gbFwFile = new Ixmerix.UIControlLibrary.LeGroupBox();
            this.m_lblFileMeasUnitFirmwareVersion = new System.Windows.Forms.Label();
            this.m_tbFileMeasUnitFirmwareVersion = new Ixmerix.UIControlLibrary.ReadOnlyTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.m_lblFwFile = new System.Windows.Forms.Label();
            this.m_lblFileEvalUnitFirmwareVersion = new System.Windows.Forms.Label();
            this.m_tbFileEvalUnitFirmwareVersion = new Ixmerix.UIControlLibrary.ReadOnlyTextBox();
            this.m_tbFileComCpuVersion = new Ixmerix.UIControlLibrary.ReadOnlyTextBox();
            this.m_lblFileProduct = new System.Windows.Forms.Label();
            this.m_tbFwFile = new System.Windows.Forms.TextBox();
            this.m_lblFileComCpuVersion = new System.Windows.Forms.Label();
            this.m_tbFileCompany = new Ixmerix.UIControlLibrary.ReadOnlyTextBox();
            this.m_tbFileProduct = new Ixmerix.UIControlLibrary.ReadOnlyTextBox();
            this.m_lblFileCompany = new System.Windows.Forms.Label();
            this.m_gbInfo = new Ixmerix.UIControlLibrary.LeGroupBox();
            this.m_lblDeviceVersion = new System.Windows.Forms.Label();
            this.m_lblEvalUnitFirmwareVersion = new System.Windows.Forms.Label();
            this.m_tbDeviceComCpuVersion = new Ixmerix.UIControlLibrary.ReadOnlyTextBox();
            this.m_lblDeviceComCpuVersion = new System.Windows.Forms.Label();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_lblMeasUnitFirmwareVersion = new System.Windows.Forms.Label();
            this.m_tbMeasUnitFirmwareVersion = new Ixmerix.UIControlLibrary.ReadOnlyTextBox();
            this.m_gbFwFile.SuspendLayout();
            this.m_gbInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_tbEvalUnitFirmwareVersion
            // 
            resources.ApplyResources(this.m_tbEvalUnitFirmwareVersion, "m_tbEvalUnitFirmwareVersion");
            this.m_tbEvalUnitFirmwareVersion.Name = "m_tbEvalUnitFirmwareVersion";
            this.m_tbEvalUnitFirmwareVersion.ReadOnly = true;
            // 
            // m_gbFwFile
            // 
            resources.ApplyResources(this.m_gbFwFile, "m_gbFwFile");
            this.m_gbFwFile.Controls.Add(this.m_lblFileMeasUnitFirmwareVersion);
            this.m_gbFwFile.Controls.Add(this.m_tbFileMeasUnitFirmwareVersion);
            this.m_gbFwFile.Controls.Add(this.label1);
            this.m_gbFwFile.Controls.Add(this.m_lblFwFile);
            this.m_gbFwFile.Controls.Add(this.m_lblFileEvalUnitFirmwareVersion);
            this.m_gbFwFile.Controls.Add(this.m_tbFileEvalUnitFirmwareVersion);
            this.m_gbFwFile.Controls.Add(this.m_tbFileComCpuVersion);
            this.m_gbFwFile.Controls.Add(this.m_lblFileProduct);
            this.m_gbFwFile.Controls.Add(this.m_tbFwFile);
            this.m_gbFwFile.Controls.Add(this.m_lblFileComCpuVersion);
            this.m_gbFwFile.Controls.Add(this.m_tbFileCompany);
            this.m_gbFwFile.Controls.Add(this.m_tbFileProduct);
            this.m_gbFwFile.Controls.Add(this.m_lblFileCompany);
            this.m_gbFwFile.Name = "m_gbFwFile";
            // 
            // m_lblFileMeasUnitFirmwareVersion
            // 
            resources.ApplyResources(this.m_lblFileMeasUnitFirmwareVersion, "m_lblFileMeasUnitFirmwareVersion");
            this.m_lblFileMeasUnitFirmwareVersion.Name = "m_lblFileMeasUnitFirmwareVersion";
            // 
            // m_tbFileMeasUnitFirmwareVersion
            // 
            resources.ApplyResources(this.m_tbFileMeasUnitFirmwareVersion, "m_tbFileMeasUnitFirmwareVersion");
            this.m_tbFileMeasUnitFirmwareVersion.Name = "m_tbFileMeasUnitFirmwareVersion";
            this.m_tbFileMeasUnitFirmwareVersion.ReadOnly = true;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // m_lblFwFile
            // 
            resources.ApplyResources(this.m_lblFwFile, "m_lblFwFile");
            this.m_lblFwFile.Name = "m_lblFwFile";
            // 
            // m_lblFileEvalUnitFirmwareVersion
            // 
            resources.ApplyResources(this.m_lblFileEvalUnitFirmwareVersion, "m_lblFileEvalUnitFirmwareVersion");
            this.m_lblFileEvalUnitFirmwareVersion.Name = "m_lblFileEvalUnitFirmwareVersion";
            // 
            // m_tbFileEvalUnitFirmwareVersion
            // 
            resources.ApplyResources(this.m_tbFileEvalUnitFirmwareVersion, "m_tbFileEvalUnitFirmwareVersion");
            this.m_tbFileEvalUnitFirmwareVersion.Name = "m_tbFileEvalUnitFirmwareVersion";
            this.m_tbFileEvalUnitFirmwareVersion.ReadOnly = true;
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
            // m_tbFileCompany
            // 
            resources.ApplyResources(this.m_tbFileCompany, "m_tbFileCompany");
            this.m_tbFileCompany.Name = "m_tbFileCompany";
            this.m_tbFileCompany.ReadOnly = true;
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
            this.m_gbInfo.Controls.Add(this.m_lblMeasUnitFirmwareVersion);
            this.m_gbInfo.Controls.Add(this.m_tbMeasUnitFirmwareVersion);
            this.m_gbInfo.Controls.Add(this.m_lblDeviceVersion);
            this.m_gbInfo.Controls.Add(this.m_lblEvalUnitFirmwareVersion);
            this.m_gbInfo.Controls.Add(this.m_tbEvalUnitFirmwareVersion);
            this.m_gbInfo.Controls.Add(this.m_tbDeviceComCpuVersion);
            this.m_gbInfo.Controls.Add(this.m_lblDeviceComCpuVersion);
            this.m_gbInfo.Name = "m_gbInfo";
            // 
            // m_lblDeviceVersion
            // 
            resources.ApplyResources(this.m_lblDeviceVersion, "m_lblDeviceVersion");
            this.m_lblDeviceVersion.Name = "m_lblDeviceVersion";
            // 
            // m_lblEvalUnitFirmwareVersion
            // 
            resources.ApplyResources(this.m_lblEvalUnitFirmwareVersion, "m_lblEvalUnitFirmwareVersion");
            this.m_lblEvalUnitFirmwareVersion.Name = "m_lblEvalUnitFirmwareVersion";
            // 
            // m_tbDeviceComCpuVersion
            // 
            resources.ApplyResources(this.m_tbDeviceComCpuVersion, "m_tbDeviceComCpuVersion");
            this.m_tbDeviceComCpuVersion.Name = "m_tbDeviceComCpuVersion";
            this.m_tbDeviceComCpuVersion.ReadOnly = true;
            // 
            // m_lblDeviceComCpuVersion
            // 
            resources.ApplyResources(this.m_lblDeviceComCpuVersion, "m_lblDeviceComCpuVersion");
            this.m_lblDeviceComCpuVersion.Name = "m_lblDeviceComCpuVersion";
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
            // m_lblMeasUnitFirmwareVersion
            // 
            resources.ApplyResources(this.m_lblMeasUnitFirmwareVersion, "m_lblMeasUnitFirmwareVersion");
            this.m_lblMeasUnitFirmwareVersion.Name = "m_lblMeasUnitFirmwareVersion";
            // 
            // m_tbMeasUnitFirmwareVersion
            // 
            resources.ApplyResources(this.m_tbMeasUnitFirmwareVersion, "m_tbMeasUnitFirmwareVersion");
            this.m_tbMeasUnitFirmwareVersion.Name = "m_tbMeasUnitFirmwareVersion";
            this.m_tbMeasUnitFirmwareVersion.ReadOnly = true;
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
    }
}
