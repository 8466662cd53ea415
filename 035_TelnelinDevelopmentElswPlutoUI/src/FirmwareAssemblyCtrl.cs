/*
 * Builds a password-protected ZIP firmware container (.zfw) inside a WinForms user control, from
 * chosen firmware files plus an XML metadata entry. The constructor restores the file paths, the
 * list of extra files and the two inclusion check boxes from a DataStorage found through the
 * Lookup. Later edits to those path, list and check-box controls are written straight back through
 * SetDataStorageValue. The selection buttons open file dialogs that fill the text boxes or the
 * list box. The create button checks the inputs, then writes Information.xml first and every
 * chosen file after it as a flat entry. Without a DataStorage, values read as empty or false and
 * writes are skipped.
 */
using Telnelin.Common.Crypt;
using Telnelin.Common.Data;
using Telnelin.DevicePool;
using Telnelin.Services;
using Ixmerix.UIControlLibrary;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Alrotra.Telegrams.RS.Pluto;
using ICSharpCode.SharpZipLib.Zip;
using System.Xml.Serialization;
using System.Xml;

#pragma warning disable 1591

namespace Telnelin.DevelopmentElsw.PlutoUI
{
    public class FirmwareAssemblyCtrl : DtmAppContentBase
   {
        /// <summary>
        /// Kept only to resolve DataStorage in the constructor.
        /// </summary>
        private Lookup m_lookup;
        /// <summary>
        /// Stays null when the constructor gets a null lookup, and then every storage helper falls
        /// back to its default.
        /// </summary>
        private DataStorage m_dataStorage;

        /// <summary>
        /// These key strings name the persisted values. If one is renamed, the stored value can no
        /// longer be reached, and the getter adds a fresh empty entry under the new key.
        /// </summary>
        private const string KEY_FW_ROTOR = @"FirmwareAssemblyCtrl.Path.FwRotor";
        private const string KEY_FW_STATOR = @"FirmwareAssemblyCtrl.Path.FwStator";
		private const string KEY_FW_COMCPU = @"FirmwareAssemblyCtrl.Path.FwComCpu";
		private const string KEY_FW_ASSEMBLY = @"FirmwareAssemblyCtrl.Path.FwAssembly";
        /// <summary>
        /// The two Contained keys hold bool values for the inclusion check boxes.
        /// </summary>
        private const string KEY_CONTAINED_FWMAIN = @"FirmwareAssemblyCtrl.Contained.FwMain";
        private const string KEY_CONTAINED_FWCOMCPU = @"FirmwareAssemblyCtrl.Contained.FwComCpu";
        /// <summary>
        /// Stored as a List&lt;string&gt; holding the list-box paths in their display order.
        /// </summary>
        private const string KEY_COLLECTION_ADDFILES = @"FirmwareAssemblyCtrl.Collection.AdditionalFiles";
        private System.ComponentModel.IContainer components;
        private LeGroupBox m_GbFwInformation;
        private LeGroupBox m_GbMainFwSelection;
        private TextBox m_tbCompany;
        private Label m_lblCompany;
        private Label m_lblMesskopfVersion;
        private TextBox m_tbMesskopfVersion;
        private Label m_lblProduct;
        private TextBox m_tbProduct;
        private Label m_lblFwMesskopf;
        private Label m_lblFwAuswerteeinheit;
        private LeGroupBox m_GbFwDestination;
        private Label m_lblFwAssembly;
        private Button m_btnCreateFwAssembly;
        private Button m_btnFwMesskopf;
        private Button m_btnFwAssembly;
        private TextBox m_tbFwAuswerteeinheit;
        private TextBox m_tbFwMesskopf;
        private Button m_btnFwAuswerteeinheit;
        private TextBox m_tbFwAssembly;
        private CheckBox m_cbMainFwContained;
        private LeGroupBox m_GbAdditionalFwSelection;
        private Button m_btnFwComCpu;
        private CheckBox m_cbFwComCpu;
        private TextBox m_tbFwComCpu;
        private LeGroupBox m_GbAdditionalFilesSelection;
        private TextBox m_tbAuswerteeinheitVersion;
        private Label m_lblAuswerteeinheitVersion;
        private Button m_removeFileButton;
        private Button m_addFileButton;
        private ListBox m_additionFilesListBox;


        /// <summary>
        /// InitializeComponent has to run before any control is touched. Setting the path text
        /// boxes fires their TextChanged handlers, which write the same values back to storage.
        /// </summary>
        public FirmwareAssemblyCtrl(Lookup lookup)
        {
            m_lookup = lookup;
            if (m_lookup != null)
            {
                m_dataStorage = m_lookup.LookFor<DataStorage>();
            }
            InitializeComponent();

            // Company and product are set here each time and are never persisted. Edits to them
            // last only for the life of this control.
            m_tbCompany.Text = "Ixmerix electronic";
            m_tbProduct.Text = "RSL 200";

            m_tbFwMesskopf.Text = GetDataStorageValue(KEY_FW_ROTOR);
            m_tbFwAuswerteeinheit.Text = GetDataStorageValue(KEY_FW_STATOR);
			m_tbFwComCpu.Text = GetDataStorageValue(KEY_FW_COMCPU);
            m_tbFwAssembly.Text = GetDataStorageValue(KEY_FW_ASSEMBLY);
            // FillListBoxWithItems adds items without writing to storage. Storage changes only
            // when files are added or removed.
            FillListBoxWithItems(GetStringListDataStorageValue(KEY_COLLECTION_ADDFILES));

            m_cbMainFwContained.Checked = GetBoolDataStorageValue(KEY_CONTAINED_FWMAIN);
            m_cbFwComCpu.Checked = GetBoolDataStorageValue(KEY_CONTAINED_FWCOMCPU);

            // Assigning Checked raises CheckedChanged only when the value changes. A stored false
            // leaves a new CheckBox unchanged, so these explicit calls make sure the enabled state
            // of the dependent controls matches the boxes.
            m_cbMainFwContained_CheckedChanged(null, null);
            m_cbFwComCpu_CheckedChanged(null, null);
        }

        /// <summary>
        /// A key that is missing is first registered as a LocalDatabase entry with an empty default
        /// and then read. A first run therefore stores "" and returns "".
        /// </summary>
        private string GetDataStorageValue(string key)
        {
            string res = string.Empty;
            string defaultValue = string.Empty;
            if (m_dataStorage != null)
            {
                if (!m_dataStorage.Contains(key))
                {
                    m_dataStorage.Add(key, StorageType.LocalDatabase, defaultValue);
                }
                res = m_dataStorage.Get(key, defaultValue);
            }
            return res;
        }

        /// <summary>
        /// Same pattern for flags: an unknown key is added as false, so the check boxes start
        /// unchecked.
        /// </summary>
        private bool GetBoolDataStorageValue(string key)
        {
            bool res = false;
            bool defaultValue = false;
            if (m_dataStorage != null)
            {
                if (!m_dataStorage.Contains(key))
                {
                    m_dataStorage.Add(key, StorageType.LocalDatabase, defaultValue);
                }
                res = m_dataStorage.Get(key, defaultValue);
            }
            return res;
        }

        /// <summary>
        /// Same pattern for the extra-file list: an unknown key is added with an empty list, which
        /// then fills nothing.
        /// </summary>
        private List<string> GetStringListDataStorageValue(string key)
        {
            List<string> res = new List<string>();
            List<string> defaultValue = new List<string>();
            if (m_dataStorage != null)
            {
                if (!m_dataStorage.Contains(key))
                {
                    m_dataStorage.Add(key, StorageType.LocalDatabase, defaultValue);
                }
                res = m_dataStorage.Get(key, defaultValue);
            }
            return res;
        }

        /// <summary>
        /// This does nothing when no DataStorage was found, so changes are not kept between
        /// sessions.
        /// </summary>
        private void SetDataStorageValue(string key, object value)
        {
            if (m_dataStorage != null)
            {
                m_dataStorage.Set(key, value);
            }
        }
        #region file selection with filedialog

        /// <summary>
        /// The dialog starts in the folder and on the file named by the current text. If that text
        /// is not a usable path, the inner catch ignores it and the dialog opens with its defaults.
        /// The method returns true only when the user confirms, and only then is the text box
        /// overwritten.
        /// </summary>
        private bool SelectFw(string lblFw, string filter, TextBox tb)
        {
            try
            {
                OpenFileDialog dlg = GetOpenFileDialogForFwSelect(lblFw, filter);
                try
                {
                    dlg.InitialDirectory = Path.GetDirectoryName(tb.Text);
                    dlg.FileName = Path.GetFileName(tb.Text);
                }
                catch (Exception) { }

                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    tb.Text = dlg.FileName;
                    return true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, null, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return false;
        }

        /// <summary>
        /// Each confirmed file is appended as a new list item. The same path chosen twice appears
        /// twice.
        /// </summary>
        private bool SelectFw(string lblFw, string filter, ListBox listBox)
        {
            try
            {
                OpenFileDialog dlg = GetOpenFileDialogForFwSelect(lblFw, filter);

                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    listBox.Items.Add(dlg.FileName);
                    return true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, null, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return false;
        }

        /// <summary>
        /// Title and filter come from the label text. For example, label "Messkopf-Firmware" with
        /// filter "bin" gives "Messkopf-Firmware (*.bin)|*.bin|All files (*.*)|*.*". Because
        /// CheckFileExists is set, only existing files can be confirmed.
        /// </summary>
        private OpenFileDialog GetOpenFileDialogForFwSelect(string lblFw, string filter)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Title = "Auswahl der " + lblFw;
            dlg.Filter = lblFw + " (*." + filter + ")|*." + filter + "|All files (*.*)|*.*";
            dlg.FilterIndex = 1;
            dlg.CheckFileExists = true;
            return dlg;
        }

        /// <summary>
        /// The label texts serve as dialog captions, so the dialogs match the UI. This button
        /// filters on .bin, the next one on .zip and the ComCPU button on .fwu.
        /// </summary>
        private void m_btnFwRotor_Click(object sender, EventArgs e)
        {
            SelectFw(m_lblFwMesskopf.Text, @"bin", m_tbFwMesskopf);
        }

        private void m_btnFwStator_Click(object sender, EventArgs e)
        {
            SelectFw(m_lblFwAuswerteeinheit.Text, @"zip", m_tbFwAuswerteeinheit);
        }

		private void m_btnFwComCpu_Click(object sender, EventArgs e)
		{
            SelectFw(m_cbFwComCpu.Text, @"fwu", m_tbFwComCpu);
        }

        /// <summary>
        /// Chooses the output path. The dialog is preset from the current text in the same way as
        /// SelectFw, and only the text box changes on OK. Persisting happens through its
        /// TextChanged handler.
        /// </summary>
        private void m_btnFwAssembly_Click(object sender, EventArgs e)
		{
			try
			{
				SaveFileDialog dlg = new SaveFileDialog();
				dlg.Title = "Ablage der zusammengepackten Firmware";
				dlg.Filter = @"Firmware-Datei (*.zfw)|*.zfw|All files (*.*)|*.*";
				dlg.FilterIndex = 1;
				dlg.RestoreDirectory = true;

				try{
					dlg.InitialDirectory = Path.GetDirectoryName(m_tbFwAssembly.Text);
					dlg.FileName = Path.GetFileName(m_tbFwAssembly.Text);
				}
				catch (Exception){}

				if (dlg.ShowDialog(this) == DialogResult.OK)
				{
					m_tbFwAssembly.Text = dlg.FileName;
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, null, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
        #endregion

        /// <summary>
        /// Every check throws an Exception that the outer catch shows as a message. Nothing is
        /// written unless all checks pass and any existing target has been confirmed for
        /// replacement.
        /// </summary>
        private void m_btnCreateFwAssembly_Click(object sender, EventArgs e)
        {
			string exceptionMsg = string.Empty;
            try
            {
                if (string.IsNullOrEmpty(m_tbCompany.Text.Trim()))
                {
                    throw new Exception("Eingabe erforderlich bei " + m_lblCompany.Text);
                }
                if (string.IsNullOrEmpty(m_tbProduct.Text.Trim()))
                {
                    throw new Exception("Eingabe erforderlich bei " + m_lblProduct.Text);
                }

                // Version texts and the two main firmware files are required only when the main
                // firmware is to be included.
                if (m_cbMainFwContained.Checked)
                {
                    if (string.IsNullOrEmpty(m_tbMesskopfVersion.Text.Trim()))
                    {
                        throw new Exception("Eingabe erforderlich bei " + m_lblMesskopfVersion.Text);
                    }
                    if (string.IsNullOrEmpty(m_tbAuswerteeinheitVersion.Text.Trim()))
                    {
                        throw new Exception("Eingabe erforderlich bei " + m_lblAuswerteeinheitVersion.Text);
                    }

                    if (!File.Exists(m_tbFwMesskopf.Text))
                    {
                        throw new Exception(m_lblFwMesskopf.Text + " '" + m_tbFwMesskopf.Text + "' nicht vorhanden oder keine ausreichende Berechtigung!");
                    }
                    if (!File.Exists(m_tbFwAuswerteeinheit.Text))
                    {
                        throw new Exception(m_lblFwAuswerteeinheit.Text + " '" + m_tbFwAuswerteeinheit.Text + "' nicht vorhanden oder keine ausreichende Berechtigung!");
                    }
                }
                if (m_cbFwComCpu.Checked)
                {
					if (!File.Exists(m_tbFwComCpu.Text))
					{
                        throw new Exception(m_cbFwComCpu.Text + " '" + m_tbFwComCpu.Text + "' nicht vorhanden oder keine ausreichende Berechtigung!");
                    }
                }

                // Extra files are always checked, whatever the check boxes say.
                List<string> additionalFilePaths = GetListBoxFilePaths();
				foreach (string path in additionalFilePaths)
				{
                    if (!File.Exists(path))
                    {
                        throw new Exception("Datei '" + path + "' nicht vorhanden oder keine ausreichende Berechtigung!");
                    }
                }

                if (!Directory.Exists(Path.GetDirectoryName(m_tbFwAssembly.Text)))
                {
                    throw new Exception(m_lblFwAssembly.Text + " Pfad '" + Path.GetDirectoryName(m_tbFwAssembly.Text) + "' nicht vorhanden!");
                }
                // Answering No returns before File.Create, so an existing file is left untouched.
                if (File.Exists(m_tbFwAssembly.Text))
                {
					if (DialogResult.Yes != MessageBox.Show("'" + m_tbFwAssembly.Text + "' ist bereits vorhanden. Soll diese Datei ersetzt werden?", 
                        m_btnCreateFwAssembly.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
					{
						return;
					}
                }

				// Entry order after Information.xml is: measuring-head file, evaluation-unit file,
				// ComCPU file, then the extra files in list order.
				List<string> containingFilePaths = new List<string>();
				if (m_cbMainFwContained.Checked)
				{
					containingFilePaths.Add(m_tbFwMesskopf.Text);
					containingFilePaths.Add(m_tbFwAuswerteeinheit.Text);
				}
				if (m_cbFwComCpu.Checked)
                {
                    containingFilePaths.Add(m_tbFwComCpu.Text);
                }
                foreach (string path in additionalFilePaths)
                {
                    containingFilePaths.Add(path);
                }
                // File.Create truncates an existing target. With Zip64 off, entries are written in
                // the classic format, and each entry has its Size set before PutNextEntry.
                using (ZipOutputStream s = new ZipOutputStream(File.Create(m_tbFwAssembly.Text)))
                {
                    s.UseZip64 = UseZip64.Off;

                    // set password
                    byte[] pwdArray = XmlEntries.ConvertToByteArray("UExBQ0VIT0xERVI=", XmlEntryType.Base64);
                    // The embedded Base64 bytes are transformed in place by CryptTool.DecodeBuffer
                    // with an XorDeEncoder and then read as UTF-8. The resulting password applies
                    // to the entries added to this stream afterwards.
                    CryptTool.DecodeBuffer(pwdArray, new XorDeEncoder(1));
                    string password = Encoding.UTF8.GetString(pwdArray);
                    s.Password = password;

					#region add Meta Datas
					// The metadata entry is always written first, before any firmware file.
					ZipEntry ze = new ZipEntry("Information.xml");
					CFWInformation fwInformation = new CFWInformation();
                    fwInformation.FwEvalUnit.Company = m_tbCompany.Text;
                    fwInformation.FwEvalUnit.Product = m_tbProduct.Text;
                    // Without the main firmware, both version fields stay at CFWInformation's
                    // defaults, and only company and product are filled.
                    if (m_cbMainFwContained.Checked)
                    {
                        fwInformation.FwEvalUnit.Version = m_tbAuswerteeinheitVersion.Text;
                        fwInformation.FwMeasUnit.Version = m_tbMesskopfVersion.Text;
                    }
                    if (m_cbFwComCpu.Checked)
                    {
                        // The ComCPU file is expected to begin with CFWComCpu XML ended by a zero
                        // byte, and only the first 1024 bytes are read. If byte 300 is the first
                        // zero, 300 bytes are parsed. The buffer starts zeroed, so a shorter file
                        // stops at the end of its data. If there is no zero within 1024 bytes, all
                        // 1024 bytes are parsed. Invalid XML throws and ends the build.
                        using (FileStream fileStm = File.OpenRead(m_tbFwComCpu.Text))
                        {
                            Byte[] fileArray = new byte[1024];
                            fileStm.Read(fileArray, 0, fileArray.Length);
                            // get end of xml Metadata String
                            int xmlComCpuLength = 0;
                            foreach (byte c in fileArray)
                            {
                                if (c.Equals(0))
                                    break;
                                else
                                  xmlComCpuLength++;
                            }
                            using (TextReader reader = new StringReader(Encoding.UTF8.GetString(fileArray, 0, xmlComCpuLength)))
                            {
                                XmlSerializer deserializer = new XmlSerializer(typeof(CFWComCpu));
                                CFWComCpu comCpuInformation = (CFWComCpu)deserializer.Deserialize(reader);
                                fwInformation.FwComCpu.Company = comCpuInformation.Company;
                                fwInformation.FwComCpu.Product = comCpuInformation.Product;
                                fwInformation.FwComCpu.Version = comCpuInformation.Version;
                                fwInformation.FwComCpu.Valid = comCpuInformation.Valid;
                            }
                        }
                    }

                    // The empty XmlSerializerNamespaces drops the default xsi/xsd namespace
                    // declarations. ToArray is called after the XmlWriter is disposed, so the
                    // buffered XML has been flushed into memoryStream.
                    using (MemoryStream memoryStream = new MemoryStream())
					{
						XmlSerializer fwInfoSerializer = new XmlSerializer(typeof(CFWInformation), String.Empty);
                        byte[] content;
                        // skip xml header
                        using (XmlWriter xw = XmlWriter.Create(memoryStream, new XmlWriterSettings() { OmitXmlDeclaration = true }))
                        {
                            fwInfoSerializer.Serialize(xw, fwInformation, new XmlSerializerNamespaces(new[] { XmlQualifiedName.Empty }));
                        }
                        content = memoryStream.ToArray();
                        ze.Size = content.Length;
						s.PutNextEntry(ze);
						s.Write(content, 0, content.Length);
					}
					#endregion


                    // Each entry is named by file name only, so folder structure is lost. Each
                    // whole file is read into memory and written in one call.
                    for ( int i = 0; i < containingFilePaths.Count; i++  )
                    {
                        ZipEntry zeIn = new ZipEntry(Path.GetFileName(containingFilePaths[i]));
                        using (FileStream fs = File.OpenRead(containingFilePaths[i]))
                        {
                            byte[] buffer = new byte[fs.Length];
                            fs.Read(buffer, 0, buffer.Length);
                            zeIn.Size = fs.Length;

                            fs.Close();

                            s.PutNextEntry(zeIn);
                            s.Write(buffer, 0, buffer.Length);
                        }
                    }

                    // Finish writes the ZIP central directory. Without it the archive cannot be
                    // opened.
                    s.Finish();
                    s.Close();
                }
                MessageBox.Show("Fertig !", m_btnCreateFwAssembly.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
				// Validation messages, IO errors and deserialization errors all end up here, shown
				// with the button text as the caption.
				MessageBox.Show(ex.Message, m_btnCreateFwAssembly.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
				if (!string.IsNullOrEmpty(exceptionMsg) && ex.InnerException != null)
					MessageBox.Show(exceptionMsg + ": " + ex.InnerException.Message, m_btnCreateFwAssembly.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
        }

        /// <summary>
        /// This runs on every keystroke as well as on dialog picks, and each intermediate text is
        /// saved.
        /// </summary>
        private void m_tbFwRotor_TextChanged(object sender, EventArgs e)
        {
            SetDataStorageValue(KEY_FW_ROTOR, m_tbFwMesskopf.Text);
        }

        private void m_tbFwStator_TextChanged(object sender, EventArgs e)
        {
            SetDataStorageValue(KEY_FW_STATOR, m_tbFwAuswerteeinheit.Text);
        }

		private void m_tbFwComCpu_TextChanged(object sender, EventArgs e)
		{
            SetDataStorageValue(KEY_FW_COMCPU, m_tbFwComCpu.Text);
        }

        private void m_tbFwAssembly_TextChanged(object sender, EventArgs e)
		{
            SetDataStorageValue(KEY_FW_ASSEMBLY, m_tbFwAssembly.Text);
		}

        /// <summary>
        /// Enables or disables the versions, paths and browse buttons together, then persists the
        /// flag. The constructor also calls it with null arguments.
        /// </summary>
        private void m_cbMainFwContained_CheckedChanged(object sender, EventArgs e)
        {
            bool enabled  = m_cbMainFwContained.Checked;
            m_tbMesskopfVersion.Enabled = enabled;
			m_tbAuswerteeinheitVersion.Enabled = enabled;
			m_btnFwMesskopf.Enabled = enabled;
            m_btnFwAuswerteeinheit.Enabled = enabled;
            m_tbFwMesskopf.Enabled = enabled;
            m_tbFwAuswerteeinheit.Enabled = enabled;
            SetDataStorageValue(KEY_CONTAINED_FWMAIN, enabled);
        }

        /// <summary>
        /// Same for the ComCPU path and its browse button.
        /// </summary>
        private void m_cbFwComCpu_CheckedChanged(object sender, EventArgs e)
        {
            bool enabled = m_cbFwComCpu.Checked;
            m_btnFwComCpu.Enabled = enabled;
            m_tbFwComCpu.Enabled = enabled;
            SetDataStorageValue(KEY_CONTAINED_FWCOMCPU, enabled);
        }

        /// <summary>
        /// The whole list is persisted again, and only after a confirmed pick.
        /// </summary>
        private void m_addFileButton_Click(object sender, EventArgs e)
        {
            if (SelectFw("Datei", "*", m_additionFilesListBox))
            {
                SetDataStorageValue(KEY_COLLECTION_ADDFILES, GetListBoxFilePaths());
            }
        }

        /// <summary>
        /// Only the selected item is removed. With nothing selected, neither the list nor storage
        /// changes.
        /// </summary>
        private void m_removeFileButton_Click(object sender, EventArgs e)
        {
            object selectedItem = m_additionFilesListBox.SelectedItem;
            if (selectedItem != null)
            {
                m_additionFilesListBox.Items.Remove(selectedItem);
                SetDataStorageValue(KEY_COLLECTION_ADDFILES, GetListBoxFilePaths());
            }
        }

        /// <summary>
        /// Turns the items back into path strings with ToString; the same list feeds validation,
        /// zipping and storage.
        /// </summary>
        private List<string> GetListBoxFilePaths()
        {
            List<string> result = new List<string>();
            foreach (var p in m_additionFilesListBox.Items)
            {
                result.Add(p.ToString());
            }
            return result;
        }

        /// <summary>
        /// Items are appended to the existing ones, so calling it twice duplicates the list.
        /// </summary>
        private void FillListBoxWithItems(List<string> paths)
        {
            foreach (var p in paths)
            {
                m_additionFilesListBox.Items.Add(p);
            }
        }

        /// <summary>
        /// Disposes the designer container, then hands off to the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Creates and lays out the five group boxes and wires the handlers. Only the four path
        /// text boxes, the two check boxes and the buttons get handlers, so edits to company,
        /// product and version are never persisted.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FirmwareAssemblyCtrl));
            this.m_GbMainFwSelection = new LeGroupBox();
            this.m_tbAuswerteeinheitVersion = new TextBox();
            this.m_lblAuswerteeinheitVersion = new Label();
            this.m_tbMesskopfVersion = new TextBox();
            this.m_btnFwAuswerteeinheit = new Button();
            this.m_btnFwMesskopf = new Button();
            this.m_cbMainFwContained = new CheckBox();
            this.m_lblMesskopfVersion = new Label();
            this.m_lblFwMesskopf = new Label();
            this.m_tbFwAuswerteeinheit = new TextBox();
            this.m_tbFwMesskopf = new TextBox();
            this.m_lblFwAuswerteeinheit = new Label();
            this.m_GbFwInformation = new LeGroupBox();
            this.m_lblCompany = new Label();
            this.m_lblProduct = new Label();
            this.m_tbProduct = new TextBox();
            this.m_tbCompany = new TextBox();
            this.m_GbFwDestination = new LeGroupBox();
            this.m_btnFwAssembly = new Button();
            this.m_lblFwAssembly = new Label();
            this.m_tbFwAssembly = new TextBox();
            this.m_btnCreateFwAssembly = new Button();
            this.m_GbAdditionalFwSelection = new LeGroupBox();
            this.m_btnFwComCpu = new Button();
            this.m_cbFwComCpu = new CheckBox();
            this.m_tbFwComCpu = new TextBox();
            this.m_GbAdditionalFilesSelection = new LeGroupBox();
            this.m_removeFileButton = new Button();
            this.m_addFileButton = new Button();
            this.m_additionFilesListBox = new ListBox();
            this.m_GbMainFwSelection.SuspendLayout();
            this.m_GbFwInformation.SuspendLayout();
            this.m_GbFwDestination.SuspendLayout();
            this.m_GbAdditionalFwSelection.SuspendLayout();
            this.m_GbAdditionalFilesSelection.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_GbMainFwSelection
            // 
            this.m_GbMainFwSelection.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
            this.m_GbMainFwSelection.Controls.Add(this.m_tbAuswerteeinheitVersion);
            this.m_GbMainFwSelection.Controls.Add(this.m_lblAuswerteeinheitVersion);
            this.m_GbMainFwSelection.Controls.Add(this.m_tbMesskopfVersion);
            this.m_GbMainFwSelection.Controls.Add(this.m_btnFwAuswerteeinheit);
            this.m_GbMainFwSelection.Controls.Add(this.m_btnFwMesskopf);
            this.m_GbMainFwSelection.Controls.Add(this.m_cbMainFwContained);
            this.m_GbMainFwSelection.Controls.Add(this.m_lblMesskopfVersion);
            this.m_GbMainFwSelection.Controls.Add(this.m_lblFwMesskopf);
            this.m_GbMainFwSelection.Controls.Add(this.m_tbFwAuswerteeinheit);
            this.m_GbMainFwSelection.Controls.Add(this.m_tbFwMesskopf);
            this.m_GbMainFwSelection.Controls.Add(this.m_lblFwAuswerteeinheit);
            this.m_GbMainFwSelection.Location = new Point(12, 102);
            this.m_GbMainFwSelection.Name = "m_GbMainFwSelection";
            this.m_GbMainFwSelection.Padding = new Padding(2);
            this.m_GbMainFwSelection.Size = new Size(684, 163);
            this.m_GbMainFwSelection.TabIndex = 1;
            this.m_GbMainFwSelection.Text = "Geräte-Firmware";
            // 
            // m_tbAuswerteeinheitVersion
            // 
            this.m_tbAuswerteeinheitVersion.Location = new Point(210, 109);
            this.m_tbAuswerteeinheitVersion.Name = "m_tbAuswerteeinheitVersion";
            this.m_tbAuswerteeinheitVersion.Size = new Size(181, 20);
            this.m_tbAuswerteeinheitVersion.TabIndex = 11;
            // 
            // m_lblAuswerteeinheitVersion
            // 
            this.m_lblAuswerteeinheitVersion.AutoSize = true;
            this.m_lblAuswerteeinheitVersion.Location = new Point(10, 112);
            this.m_lblAuswerteeinheitVersion.Name = "m_lblAuswerteeinheitVersion";
            this.m_lblAuswerteeinheitVersion.Size = new Size(183, 13);
            this.m_lblAuswerteeinheitVersion.TabIndex = 12;
            this.m_lblAuswerteeinheitVersion.Text = "Version der Auswerteeinheit-Firmware";
            // 
            // m_tbMesskopfVersion
            // 
            this.m_tbMesskopfVersion.Location = new Point(210, 55);
            this.m_tbMesskopfVersion.Name = "m_tbMesskopfVersion";
            this.m_tbMesskopfVersion.Size = new Size(181, 20);
            this.m_tbMesskopfVersion.TabIndex = 5;
            // 
            // m_btnFwAuswerteeinheit
            // 
            this.m_btnFwAuswerteeinheit.Image = ((Image)(resources.GetObject("m_btnFwAuswerteeinheit.Image")));
            this.m_btnFwAuswerteeinheit.Location = new Point(170, 135);
            this.m_btnFwAuswerteeinheit.Name = "m_btnFwAuswerteeinheit";
            this.m_btnFwAuswerteeinheit.Size = new Size(33, 23);
            this.m_btnFwAuswerteeinheit.TabIndex = 8;
            this.m_btnFwAuswerteeinheit.UseVisualStyleBackColor = true;
            this.m_btnFwAuswerteeinheit.Click += new EventHandler(this.m_btnFwStator_Click);
            // 
            // m_btnFwMesskopf
            // 
            this.m_btnFwMesskopf.Image = ((Image)(resources.GetObject("m_btnFwMesskopf.Image")));
            this.m_btnFwMesskopf.Location = new Point(170, 81);
            this.m_btnFwMesskopf.Name = "m_btnFwMesskopf";
            this.m_btnFwMesskopf.Size = new Size(33, 23);
            this.m_btnFwMesskopf.TabIndex = 4;
            this.m_btnFwMesskopf.UseVisualStyleBackColor = true;
            this.m_btnFwMesskopf.Click += new EventHandler(this.m_btnFwRotor_Click);
            // 
            // m_cbMainFwContained
            // 
            this.m_cbMainFwContained.AutoSize = true;
            this.m_cbMainFwContained.Location = new Point(14, 32);
            this.m_cbMainFwContained.Name = "m_cbMainFwContained";
            this.m_cbMainFwContained.Size = new Size(483, 17);
            this.m_cbMainFwContained.TabIndex = 10;
            this.m_cbMainFwContained.Text = "Messkopf und Auswerteeinheit Firmware soll in zusammengefasster Firmware (.zfw) enthalten sein";
            this.m_cbMainFwContained.UseVisualStyleBackColor = true;
            this.m_cbMainFwContained.CheckedChanged += new EventHandler(this.m_cbMainFwContained_CheckedChanged);
            // 
            // m_lblMesskopfVersion
            // 
            this.m_lblMesskopfVersion.AutoSize = true;
            this.m_lblMesskopfVersion.Location = new Point(11, 58);
            this.m_lblMesskopfVersion.Name = "m_lblMesskopfVersion";
            this.m_lblMesskopfVersion.Size = new Size(154, 13);
            this.m_lblMesskopfVersion.TabIndex = 6;
            this.m_lblMesskopfVersion.Text = "Version der Messkopf-Firmware";
            // 
            // m_lblFwMesskopf
            // 
            this.m_lblFwMesskopf.AutoSize = true;
            this.m_lblFwMesskopf.Location = new Point(11, 85);
            this.m_lblFwMesskopf.Name = "m_lblFwMesskopf";
            this.m_lblFwMesskopf.Size = new Size(98, 13);
            this.m_lblFwMesskopf.TabIndex = 1;
            this.m_lblFwMesskopf.Text = "Messkopf-Firmware";
            // 
            // m_tbFwAuswerteeinheit
            // 
            this.m_tbFwAuswerteeinheit.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
            this.m_tbFwAuswerteeinheit.Location = new Point(210, 136);
            this.m_tbFwAuswerteeinheit.Name = "m_tbFwAuswerteeinheit";
            this.m_tbFwAuswerteeinheit.Size = new Size(459, 20);
            this.m_tbFwAuswerteeinheit.TabIndex = 6;
            this.m_tbFwAuswerteeinheit.TextChanged += new EventHandler(this.m_tbFwStator_TextChanged);
            // 
            // m_tbFwMesskopf
            // 
            this.m_tbFwMesskopf.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
            this.m_tbFwMesskopf.Location = new Point(210, 82);
            this.m_tbFwMesskopf.Name = "m_tbFwMesskopf";
            this.m_tbFwMesskopf.Size = new Size(459, 20);
            this.m_tbFwMesskopf.TabIndex = 5;
            this.m_tbFwMesskopf.TextChanged += new EventHandler(this.m_tbFwRotor_TextChanged);
            // 
            // m_lblFwAuswerteeinheit
            // 
            this.m_lblFwAuswerteeinheit.AutoSize = true;
            this.m_lblFwAuswerteeinheit.Location = new Point(11, 139);
            this.m_lblFwAuswerteeinheit.Name = "m_lblFwAuswerteeinheit";
            this.m_lblFwAuswerteeinheit.Size = new Size(127, 13);
            this.m_lblFwAuswerteeinheit.TabIndex = 2;
            this.m_lblFwAuswerteeinheit.Text = "Auswerteeinheit-Firmware";
            // 
            // m_GbFwInformation
            // 
            this.m_GbFwInformation.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
            this.m_GbFwInformation.Controls.Add(this.m_lblCompany);
            this.m_GbFwInformation.Controls.Add(this.m_lblProduct);
            this.m_GbFwInformation.Controls.Add(this.m_tbProduct);
            this.m_GbFwInformation.Controls.Add(this.m_tbCompany);
            this.m_GbFwInformation.Location = new Point(12, 4);
            this.m_GbFwInformation.Name = "m_GbFwInformation";
            this.m_GbFwInformation.Padding = new Padding(2);
            this.m_GbFwInformation.Size = new Size(684, 88);
            this.m_GbFwInformation.TabIndex = 0;
            this.m_GbFwInformation.Text = "Firmware Information";
            // 
            // m_lblCompany
            // 
            this.m_lblCompany.AutoSize = true;
            this.m_lblCompany.Location = new Point(11, 30);
            this.m_lblCompany.Name = "m_lblCompany";
            this.m_lblCompany.Size = new Size(51, 13);
            this.m_lblCompany.TabIndex = 2;
            this.m_lblCompany.Text = "Company";
            // 
            // m_lblProduct
            // 
            this.m_lblProduct.AutoSize = true;
            this.m_lblProduct.Location = new Point(11, 57);
            this.m_lblProduct.Name = "m_lblProduct";
            this.m_lblProduct.Size = new Size(44, 13);
            this.m_lblProduct.TabIndex = 4;
            this.m_lblProduct.Text = "Product";
            // 
            // m_tbProduct
            // 
            this.m_tbProduct.Location = new Point(210, 54);
            this.m_tbProduct.Name = "m_tbProduct";
            this.m_tbProduct.Size = new Size(181, 20);
            this.m_tbProduct.TabIndex = 3;
            // 
            // m_tbCompany
            // 
            this.m_tbCompany.Location = new Point(210, 27);
            this.m_tbCompany.Name = "m_tbCompany";
            this.m_tbCompany.Size = new Size(181, 20);
            this.m_tbCompany.TabIndex = 1;
            // 
            // m_GbFwDestination
            // 
            this.m_GbFwDestination.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
            this.m_GbFwDestination.Controls.Add(this.m_btnFwAssembly);
            this.m_GbFwDestination.Controls.Add(this.m_lblFwAssembly);
            this.m_GbFwDestination.Controls.Add(this.m_tbFwAssembly);
            this.m_GbFwDestination.Controls.Add(this.m_btnCreateFwAssembly);
            this.m_GbFwDestination.Location = new Point(12, 462);
            this.m_GbFwDestination.Name = "m_GbFwDestination";
            this.m_GbFwDestination.Padding = new Padding(2);
            this.m_GbFwDestination.Size = new Size(684, 100);
            this.m_GbFwDestination.TabIndex = 2;
            this.m_GbFwDestination.Text = "Zusammengefasste Firmware";
            // 
            // m_btnFwAssembly
            // 
            this.m_btnFwAssembly.Image = ((Image)(resources.GetObject("m_btnFwAssembly.Image")));
            this.m_btnFwAssembly.Location = new Point(170, 30);
            this.m_btnFwAssembly.Name = "m_btnFwAssembly";
            this.m_btnFwAssembly.Size = new Size(33, 23);
            this.m_btnFwAssembly.TabIndex = 5;
            this.m_btnFwAssembly.UseVisualStyleBackColor = true;
            this.m_btnFwAssembly.Click += new EventHandler(this.m_btnFwAssembly_Click);
            // 
            // m_lblFwAssembly
            // 
            this.m_lblFwAssembly.AutoSize = true;
            this.m_lblFwAssembly.Location = new Point(11, 35);
            this.m_lblFwAssembly.Name = "m_lblFwAssembly";
            this.m_lblFwAssembly.Size = new Size(75, 13);
            this.m_lblFwAssembly.TabIndex = 1;
            this.m_lblFwAssembly.Text = "Firmware (Ziel)";
            // 
            // m_tbFwAssembly
            // 
            this.m_tbFwAssembly.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
            this.m_tbFwAssembly.Location = new Point(210, 32);
            this.m_tbFwAssembly.Name = "m_tbFwAssembly";
            this.m_tbFwAssembly.Size = new Size(459, 20);
            this.m_tbFwAssembly.TabIndex = 6;
            this.m_tbFwAssembly.TextChanged += new EventHandler(this.m_tbFwAssembly_TextChanged);
            // 
            // m_btnCreateFwAssembly
            // 
            this.m_btnCreateFwAssembly.Location = new Point(210, 65);
            this.m_btnCreateFwAssembly.Name = "m_btnCreateFwAssembly";
            this.m_btnCreateFwAssembly.Size = new Size(250, 23);
            this.m_btnCreateFwAssembly.TabIndex = 2;
            this.m_btnCreateFwAssembly.Text = "Firmware-Datei (.zfw) erstellen";
            this.m_btnCreateFwAssembly.UseVisualStyleBackColor = true;
            this.m_btnCreateFwAssembly.Click += new EventHandler(this.m_btnCreateFwAssembly_Click);
            // 
            // m_GbAdditionalFwSelection
            // 
            this.m_GbAdditionalFwSelection.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
            this.m_GbAdditionalFwSelection.Controls.Add(this.m_btnFwComCpu);
            this.m_GbAdditionalFwSelection.Controls.Add(this.m_cbFwComCpu);
            this.m_GbAdditionalFwSelection.Controls.Add(this.m_tbFwComCpu);
            this.m_GbAdditionalFwSelection.Location = new Point(12, 274);
            this.m_GbAdditionalFwSelection.Name = "m_GbAdditionalFwSelection";
            this.m_GbAdditionalFwSelection.Padding = new Padding(2);
            this.m_GbAdditionalFwSelection.Size = new Size(684, 60);
            this.m_GbAdditionalFwSelection.TabIndex = 3;
            this.m_GbAdditionalFwSelection.Text = "zusätzliche Firmware Komponenten";
            // 
            // m_btnFwComCpu
            // 
            this.m_btnFwComCpu.Image = ((Image)(resources.GetObject("m_btnFwComCpu.Image")));
            this.m_btnFwComCpu.Location = new Point(170, 26);
            this.m_btnFwComCpu.Name = "m_btnFwComCpu";
            this.m_btnFwComCpu.Size = new Size(33, 23);
            this.m_btnFwComCpu.TabIndex = 9;
            this.m_btnFwComCpu.UseVisualStyleBackColor = true;
            this.m_btnFwComCpu.Click += new EventHandler(this.m_btnFwComCpu_Click);
            // 
            // m_cbFwComCpu
            // 
            this.m_cbFwComCpu.AutoSize = true;
            this.m_cbFwComCpu.Location = new Point(13, 30);
            this.m_cbFwComCpu.Name = "m_cbFwComCpu";
            this.m_cbFwComCpu.Size = new Size(114, 17);
            this.m_cbFwComCpu.TabIndex = 10;
            this.m_cbFwComCpu.Text = "ComCPU Firmware";
            this.m_cbFwComCpu.UseVisualStyleBackColor = true;
            this.m_cbFwComCpu.CheckedChanged += new EventHandler(this.m_cbFwComCpu_CheckedChanged);
            // 
            // m_tbFwComCpu
            // 
            this.m_tbFwComCpu.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
            this.m_tbFwComCpu.Location = new Point(210, 27);
            this.m_tbFwComCpu.Name = "m_tbFwComCpu";
            this.m_tbFwComCpu.Size = new Size(459, 20);
            this.m_tbFwComCpu.TabIndex = 7;
            this.m_tbFwComCpu.TextChanged += new EventHandler(this.m_tbFwComCpu_TextChanged);
            // 
            // m_GbAdditionalFilesSelection
            // 
            this.m_GbAdditionalFilesSelection.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
            this.m_GbAdditionalFilesSelection.Controls.Add(this.m_removeFileButton);
            this.m_GbAdditionalFilesSelection.Controls.Add(this.m_addFileButton);
            this.m_GbAdditionalFilesSelection.Controls.Add(this.m_additionFilesListBox);
            this.m_GbAdditionalFilesSelection.Location = new Point(12, 343);
            this.m_GbAdditionalFilesSelection.Name = "m_GbAdditionalFilesSelection";
            this.m_GbAdditionalFilesSelection.Padding = new Padding(2);
            this.m_GbAdditionalFilesSelection.Size = new Size(684, 110);
            this.m_GbAdditionalFilesSelection.TabIndex = 4;
            this.m_GbAdditionalFilesSelection.Text = "zusätzliche Dateien";
            // 
            // m_removeFileButton
            // 
            this.m_removeFileButton.Location = new Point(13, 65);
            this.m_removeFileButton.Name = "m_removeFileButton";
            this.m_removeFileButton.Size = new Size(190, 30);
            this.m_removeFileButton.TabIndex = 3;
            this.m_removeFileButton.Text = "Remove file";
            this.m_removeFileButton.UseVisualStyleBackColor = true;
            this.m_removeFileButton.Click += new EventHandler(this.m_removeFileButton_Click);
            // 
            // m_addFileButton
            // 
            this.m_addFileButton.Location = new Point(13, 30);
            this.m_addFileButton.Name = "m_addFileButton";
            this.m_addFileButton.Size = new Size(190, 30);
            this.m_addFileButton.TabIndex = 2;
            this.m_addFileButton.Text = "Add file";
            this.m_addFileButton.UseVisualStyleBackColor = true;
            this.m_addFileButton.Click += new EventHandler(this.m_addFileButton_Click);
            // 
            // m_additionFilesListBox
            // 
            this.m_additionFilesListBox.FormattingEnabled = true;
            this.m_additionFilesListBox.Location = new Point(210, 27);
            this.m_additionFilesListBox.Name = "m_additionFilesListBox";
            this.m_additionFilesListBox.Size = new Size(459, 69);
            this.m_additionFilesListBox.TabIndex = 1;
            // 
            // FirmwareAssemblyCtrl
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.AutoScroll = true;
            this.AutoScrollMinSize = new Size(650, 0);
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.m_GbAdditionalFilesSelection);
            this.Controls.Add(this.m_GbAdditionalFwSelection);
            this.Controls.Add(this.m_GbMainFwSelection);
            this.Controls.Add(this.m_GbFwInformation);
            this.Controls.Add(this.m_GbFwDestination);
            this.Margin = new Padding(0);
            this.Name = "FirmwareAssemblyCtrl";
            this.Size = new Size(710, 572);
            this.m_GbMainFwSelection.ResumeLayout(false);
            this.m_GbMainFwSelection.PerformLayout();
            this.m_GbFwInformation.ResumeLayout(false);
            this.m_GbFwInformation.PerformLayout();
            this.m_GbFwDestination.ResumeLayout(false);
            this.m_GbFwDestination.PerformLayout();
            this.m_GbAdditionalFwSelection.ResumeLayout(false);
            this.m_GbAdditionalFwSelection.PerformLayout();
            this.m_GbAdditionalFilesSelection.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
