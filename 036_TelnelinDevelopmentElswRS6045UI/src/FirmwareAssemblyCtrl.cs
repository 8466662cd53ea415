/*
 * Packs chosen firmware images and extra files into a password-protected .zfw zip archive,
 * together with a generated Information.xml. Each path text box and each inclusion check box
 * mirrors its value into a DataStorage taken from the Lookup. The constructor reads the stored
 * values back, and the TextChanged and CheckedChanged handlers write every change, so the last
 * choices come back the next time the control is built. The browse buttons fill the text boxes
 * through file dialogs. The create button checks every enabled input and reads version metadata
 * from the ComCPU file header and from the netX and interface CPU version XML files. It then
 * writes the archive in one pass, and any failure is shown in a message box instead of
 * propagating.
 */
#region Using Directives

using Aga.Controls.Tree;
using Aga.Controls.Tree.NodeControls;

using Telnelin.Common.Crypt;
using Telnelin.Common.Data;

using Telnelin.DevicePool;

using Telnelin.RS6045.Telegrams;

using ICSharpCode.SharpZipLib.Zip;

using Telnelin.Services;

using Alrotra.Telegrams.RS.GW;

using Ixmerix.UIControlLibrary;

using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;

#endregion // Using Directives

namespace Telnelin.DevelopmentElsw.RS6045UI {
   public class FirmwareAssemblyCtrl : DtmAppContentBase {

      #region Attributes

      /// <summary>
      /// Service locator passed to the constructor. It is used only there to fetch the DataStorage,
      /// and it may be null.
      /// </summary>
      Lookup      m_lookup                = null;
      /// <summary>
      /// Persistent settings store. It stays null when no Lookup is given or the Lookup yields
      /// none; then every get/set helper does nothing and returns defaults, so the control still
      /// works but does not remember its paths or flags.
      /// </summary>
      DataStorage m_dataStorage           = null;

      /// <summary>
      /// Keys for the last chosen path of each text box. Each key is read once in the constructor
      /// and written by exactly one TextChanged handler further down.
      /// </summary>
      const string KEY_FW_ROTOR           = "FirmwareAssemblyCtrl.Path.FwRotor";
      const string KEY_FW_STATOR          = "FirmwareAssemblyCtrl.Path.FwStator";
      const string KEY_FW_COMCPU          = "FirmwareAssemblyCtrl.Path.FwComCpu";
      const string KEY_FW_PNFIELDBUSCPU   = "FirmwareAssemblyCtrl.Path.FwPnFieldbusCpu";
      const string KEY_FW_PNFIELDBUSCPU_VERSION   = "FirmwareAssemblyCtrl.Path.FwPnFieldbusCpuVersion";
      const string KEY_FW_PNINTERFACECPU  = "FirmwareAssemblyCtrl.Path.FwPnInterfaceCpu";
      const string KEY_FW_PNINTERFACECPU_VERSION  = "FirmwareAssemblyCtrl.Path.FwPnInterfaceCpuVersion";
      const string KEY_FW_ADDFILE1        = "FirmwareAssemblyCtrl.Path.AdditionalFile1";
      const string KEY_FW_ADDFILE2        = "FirmwareAssemblyCtrl.Path.AdditionalFile2";
      const string KEY_FW_ADDFILE3        = "FirmwareAssemblyCtrl.Path.AdditionalFile3";
      const string KEY_FW_ASSEMBLY        = "FirmwareAssemblyCtrl.Path.FwAssembly";

      /// <summary>
      /// Keys for the check boxes that decide whether a component goes into the archive. They are
      /// read as bools in the constructor and written by the CheckedChanged handlers.
      /// </summary>
      const string KEY_CONTAINED_FWMAIN           = "FirmwareAssemblyCtrl.Contained.FwMain";
      const string KEY_CONTAINED_FWCOMCPU         = "FirmwareAssemblyCtrl.Contained.FwComCpu";
      const string KEY_CONTAINED_FWPNFIELDBUSCPU  = "FirmwareAssemblyCtrl.Contained.FwPnFieldbusCpu";
      const string KEY_CONTAINED_FWPNINTERFACECPU = "FirmwareAssemblyCtrl.Contained.FwPnInterfaceCpu";
      const string KEY_CONTAINED_ADDFILE1 = "FirmwareAssemblyCtrl.Contained.AdditionalFile1";
      const string KEY_CONTAINED_ADDFILE2 = "FirmwareAssemblyCtrl.Contained.AdditionalFile2";
      const string KEY_CONTAINED_ADDFILE3 = "FirmwareAssemblyCtrl.Contained.AdditionalFile3";

      #endregion // Attributes

      #region Constructors

      public FirmwareAssemblyCtrl(Lookup lookup) {
         m_lookup = lookup;

         if (m_lookup != null) {
            m_dataStorage = m_lookup.LookFor<DataStorage>();
         }
         // InitializeComponent must run before any control is touched, because every m_tb, m_cb
         // and m_btn field is created there.
         InitializeComponent();

         // Defaults
         m_tbCompany.Text     = "Ixmerix electronic";
         // Company and product start from fixed text on every construction and have no TextChanged
         // handler, so edits to them are not stored.
         m_tbProduct.Text     = "RSL 400";

         // Last known paths
         m_tbFwRotor.Text           = getDataStorageValue( KEY_FW_ROTOR );
         // When a loaded value differs from the current text, assigning Text fires the TextChanged
         // handler wired in InitializeComponent, which writes the same value straight back into
         // the storage.
         m_tbFwStator.Text          = getDataStorageValue( KEY_FW_STATOR );
         m_tbFwComCpu.Text          = getDataStorageValue( KEY_FW_COMCPU );
         m_tbFwPnFieldbusCpu.Text   = getDataStorageValue( KEY_FW_PNFIELDBUSCPU );
         m_tbFwPnFieldbusCpuVersion.Text   = getDataStorageValue( KEY_FW_PNFIELDBUSCPU_VERSION );
         m_tbFwPnInterfaceCpu.Text  = getDataStorageValue( KEY_FW_PNINTERFACECPU );
         m_tbFwPnInterfaceCpuVersion.Text  = getDataStorageValue( KEY_FW_PNINTERFACECPU_VERSION );
         m_tbAdditionalFile1.Text   = getDataStorageValue( KEY_FW_ADDFILE1 );
         m_tbAdditionalFile2.Text   = getDataStorageValue( KEY_FW_ADDFILE2 );
         m_tbAdditionalFile3.Text   = getDataStorageValue( KEY_FW_ADDFILE3 );

         m_tbFwAssembly.Text        = getDataStorageValue( KEY_FW_ASSEMBLY );

         // Contained in .zfw ?
         m_cbMainFwContained.Checked         = getBoolDataStorageValue( KEY_CONTAINED_FWMAIN );
         // Setting Checked raises CheckedChanged only when the value actually changes, so a stored
         // false on an already unchecked box would leave its row in the designer's enabled state.
         m_cbFwComCpu.Checked                = getBoolDataStorageValue( KEY_CONTAINED_FWCOMCPU );
         m_cbFwPnFieldbusCpu.Checked         = getBoolDataStorageValue( KEY_CONTAINED_FWPNFIELDBUSCPU );
         m_cbFwPnInterfaceCpu.Checked        = getBoolDataStorageValue( KEY_CONTAINED_FWPNINTERFACECPU );
         m_cbAdditionalFile1.Checked         = getBoolDataStorageValue( KEY_CONTAINED_ADDFILE1 );
         m_cbAdditionalFile2.Checked         = getBoolDataStorageValue( KEY_CONTAINED_ADDFILE2 );
         m_cbAdditionalFile3.Checked         = getBoolDataStorageValue( KEY_CONTAINED_ADDFILE3 );

         // Activate controls ?
         this.m_cbMainFwContained_CheckedChanged(null, null);
         // For that reason every CheckedChanged handler is also called directly; they ignore
         // sender and e, so null is fine. The calls bring each row's Enabled state in line with
         // its box and write the flag back to storage.
         this.m_cbFwComCpu_CheckedChanged(null, null);
         this.m_cbFwPnFieldbusCpu_CheckedChanged(null, null);
         this.m_cbFwPnInterfaceCpu_CheckedChanged(null, null);
         this.m_cbAdditionalFile1_CheckedChanged(null, null);
         this.m_cbAdditionalFile2_CheckedChanged(null, null);
         this.m_cbAdditionalFile3_CheckedChanged(null, null);
      }

      #endregion // Constructors


      #region Methods

      /// <summary>
      /// Returns the stored string for key, or "" when there is no storage. A missing key is first
      /// registered with StorageType.RAM and an empty default, so it exists before any later Set
      /// call from the handlers.
      /// </summary>
      private string getDataStorageValue(string key) {
         string data = string.Empty;

         if (m_dataStorage != null) {
            if ( !m_dataStorage.Contains( key ) ) {
               m_dataStorage.Add( key, StorageType.RAM, string.Empty);
            }
            data = m_dataStorage.Get<string>( key, string.Empty );
         }

         return data;
      }

      /// <summary>
      /// Same pattern for flags. Missing keys are added as false, and false is also the result
      /// without storage, so a first run starts with all components unchecked.
      /// </summary>
      private bool getBoolDataStorageValue(string key) {
         bool data = false;

         if (m_dataStorage != null) {
            if ( !m_dataStorage.Contains( key ) ) {
               m_dataStorage.Add( key, StorageType.RAM, false);
            }
            data = m_dataStorage.Get<bool>( key, false );
         }

         return data;
      }

      /// <summary>
      /// Writes only when storage exists. In normal use the getters called in the constructor have
      /// already registered the key.
      /// </summary>
      private void setDataStorageValue(string key, string value) {
         if (m_dataStorage != null) {
            m_dataStorage.Set( key, value );
         }
      }

      /// <summary>
      /// Bool counterpart used only by the CheckedChanged handlers.
      /// </summary>
      private void setBoolDataStorageValue(string key, bool value) {
         if (m_dataStorage != null) {
            m_dataStorage.Set( key, value );
         }
      }

      #endregion // Methods


      #region EventHandlers

      /// <summary>
      /// Shared open-file dialog for all component rows. lblFw feeds both the title and the first
      /// filter entry, and filter is an extension without a dot. For example, ("Rotor Firmware",
      /// "bin") gives "Rotor Firmware (*.bin)|*.bin|All files (*.*)|*.*", and "*" makes the first
      /// entry match every file. The text box changes only when the user confirms with OK.
      /// </summary>
      void selectFw(string lblFw, string filter, TextBox tb) {
         try {
            OpenFileDialog ofd   = new OpenFileDialog();

            ofd.Title            = "Auswahl der " + lblFw;
            ofd.Filter           = lblFw + " (*."+filter+")|*."+filter+"|All files (*.*)|*.*";
            ofd.FilterIndex      = 1;
            ofd.CheckFileExists  = true;
            // The current text seeds the dialog's folder and file name. Text that the path methods
            // reject throws here and is ignored, so the dialog still opens with its defaults.
            try {
               ofd.InitialDirectory = Path.GetDirectoryName(tb.Text);
               ofd.FileName         = Path.GetFileName(tb.Text);
            }
            catch (Exception) {
            }

            if (ofd.ShowDialog(this) == DialogResult.OK) {
               tb.Text = ofd.FileName;
            }
         }
         catch (Exception exp) {
            MessageBox.Show(exp.Message, null, MessageBoxButtons.OK, MessageBoxIcon.Hand);
         }
      }

      /// <summary>
      /// Each browse button passes its row's caption and expected extension: rotor .bin, stator
      /// .zip, ComCPU .fwu, netX .nxf, interface CPU .bin, version infos .xml, and any extension
      /// for the additional files.
      /// </summary>
      private void m_btnFwRotor_Click(object sender, EventArgs e) {
         selectFw( m_lblFwRotor.Text, "bin", m_tbFwRotor );
      }

      private void m_btnFwStator_Click(object sender, EventArgs e) {
         selectFw( m_lblFwStator.Text, "zip", m_tbFwStator );
      }

      private void m_btnFwComCpu_Click(object sender, EventArgs e) {
         selectFw( m_cbFwComCpu.Text, "fwu", m_tbFwComCpu );
      }

      private void m_btnFwPnFieldbusCpu_Click(object sender, EventArgs e) {
         selectFw( m_cbFwPnFieldbusCpu.Text, "nxf", m_tbFwPnFieldbusCpu );
      }

      private void m_btnFwPnFieldbusCpuVersion_Click(object sender, EventArgs e) {
         // The version-info buttons append " Versions-Info" to the check box caption, so the
         // dialog title and filter name set them apart from the firmware file in the same row.
         selectFw( m_cbFwPnFieldbusCpu.Text + " Versions-Info", "xml", m_tbFwPnFieldbusCpuVersion );
      }

      private void m_btnFwPnInterfaceCpu_Click(object sender, EventArgs e) {
         selectFw( m_cbFwPnInterfaceCpu.Text, "bin", m_tbFwPnInterfaceCpu );
      }

      private void m_btnFwPnInterfaceCpuVersion_Click(object sender, EventArgs e) {
         selectFw( m_cbFwPnInterfaceCpu.Text + " Versions-Info", "xml", m_tbFwPnInterfaceCpuVersion );
      }

      private void m_btnAdditionalFile1_Click(object sender, EventArgs e) {
         selectFw( m_cbAdditionalFile1.Text, "*", m_tbAdditionalFile1 );
      }

      private void m_btnAdditionalFile2_Click(object sender, EventArgs e) {
         selectFw( m_cbAdditionalFile2.Text, "*", m_tbAdditionalFile2 );
      }

      private void m_btnAdditionalFile3_Click(object sender, EventArgs e) {
         selectFw( m_cbAdditionalFile3.Text, "*", m_tbAdditionalFile3 );
      }

      /// <summary>
      /// Save dialog for the target archive. It does not ask about overwriting; the create handler
      /// does that. RestoreDirectory puts the process working directory back after the dialog
      /// closes.
      /// </summary>
      private void m_btnFwAssembly_Click(object sender, EventArgs e) {
         try {
            SaveFileDialog ofd   = new SaveFileDialog();

            ofd.Title            = "Ablage der zusammengepackten Firmware";
            ofd.Filter           = "Firmware-Datei (*.zfw)|*.zfw|All files (*.*)|*.*";
            ofd.FilterIndex      = 1;
            ofd.RestoreDirectory = true;
            try {
               ofd.InitialDirectory = Path.GetDirectoryName(m_tbFwAssembly.Text);
               ofd.FileName         = Path.GetFileName(m_tbFwAssembly.Text);
            }
            catch (Exception) {
            }
            if (ofd.ShowDialog(this) == DialogResult.OK) {
               m_tbFwAssembly.Text = ofd.FileName;
            }
         }
         catch (Exception exp) {
            MessageBox.Show(exp.Message, null, MessageBoxButtons.OK, MessageBoxIcon.Hand);
         }
      }

      /// <summary>
      /// Validates first and writes afterwards. The checks run in this order: company and product,
      /// the main firmware, the ComCPU header parse, the netX version XML, the interface version
      /// XML, the additional files, the target folder, then the overwrite question. Every check
      /// throws an Exception with a German message that the catch at the end displays. The first
      /// failing check therefore stops the run before File.Create, and an existing target file is
      /// left as it is.
      /// </summary>
      private void m_btnCreateFwAssembly_Click(object sender, EventArgs e) {
         // lastFile holds a version-info path only while that file is being deserialized. If the
         // catch finds it non-empty, the failure happened inside that XML read, and a second
         // message names the file with the inner error.
         string lastFile = string.Empty;
         // These stay null unless the matching box is checked. The writing block reads them only
         // under the same check box condition.
         CFWFieldbusCpu fwPnFieldbusInformation  = null;
         CFWInterfaceCpu fwPnInterfaceInformation  = null;
         CFWComCpu fwComCpuInformation  = null;
         try {
            // Trim is used only for the emptiness test. The untrimmed text is what goes into
            // Information.xml.
            if (string.IsNullOrEmpty(m_tbCompany.Text.Trim())) {
               throw new Exception("Eingabe erforderlich bei "+m_lblCompany.Text);
            }
            if (string.IsNullOrEmpty(m_tbProduct.Text.Trim())) {
               throw new Exception("Eingabe erforderlich bei "+m_lblProduct.Text);
            }

            // Checks
            if (m_cbMainFwContained.Checked) {
               // The version text is required only when rotor and stator are included. It is not
               // checked for any format.
               if (string.IsNullOrEmpty(m_tbMainFwVersion.Text.Trim())) {
                  throw new Exception("Eingabe erforderlich bei " + m_lblVersion.Text);
               }
               if (!File.Exists(m_tbFwRotor.Text)) {
                  throw new Exception(m_lblFwRotor.Text+" '"+m_tbFwRotor.Text+"' nicht vorhanden oder keine ausreichende Berechtigung!");
               }
               if (!File.Exists(m_tbFwStator.Text)) {
                  throw new Exception(m_lblFwStator.Text+" '"+m_tbFwStator.Text+"' nicht vorhanden oder keine ausreichende Berechtigung!");
               }
            }

            if (m_cbFwComCpu.Checked && !File.Exists(m_tbFwComCpu.Text)) {
               throw new Exception(m_cbFwComCpu.Text+" '"+m_tbFwComCpu.Text+"' nicht vorhanden oder keine ausreichende Berechtigung!");
            }
            // The start of the .fwu file is read as an XML header that ends at the first zero
            // byte, and it is deserialized into CFWComCpu. Its company, product, version and
            // validity later fill the ComCPU part of Information.xml.
            if (m_cbFwComCpu.Checked) {
               using ( FileStream fsOnlineCom = File.OpenRead(m_tbFwComCpu.Text) ) {
                  // Only the first 1024 bytes are read. A header longer than that is cut off, and
                  // deserialization then fails.
                  byte[] tempHeaderBuffer = new byte[1024];
                  fsOnlineCom.Read(tempHeaderBuffer, 0, tempHeaderBuffer.Length);

                  int length = 0;
                  // Counts bytes up to the first 0x00. Example: 300 bytes of XML followed by a
                  // zero give length 300. A file shorter than 1024 bytes without a zero stops at
                  // the end of its data, because the unfilled rest of the new buffer is zero. With
                  // no zero at all, the full 1024 bytes are used.
                  foreach ( byte temp in tempHeaderBuffer ) {
                     if (temp.Equals(0x00)) {
                        // Found \0 character ?
                        break;
                     }
                     length++;
                  }

                  using (TextReader textReader = new StringReader(Encoding.UTF8.GetString( tempHeaderBuffer, 0, length ))) {
                     XmlSerializer serializer = new XmlSerializer(typeof (CFWComCpu));
                     // lastFile is empty during this read, so a parse error here shows only the
                     // outer exception message.
                     fwComCpuInformation = (CFWComCpu) serializer.Deserialize(textReader);
                  } // using
               }
            }

            if (m_cbFwPnFieldbusCpu.Checked) {
               if (!File.Exists(m_tbFwPnFieldbusCpu.Text)) {
                  throw new Exception(m_cbFwPnFieldbusCpu.Text+" '"+m_tbFwPnFieldbusCpu.Text+"' nicht vorhanden oder keine ausreichende Berechtigung!");
               }
               lastFile = m_tbFwPnFieldbusCpuVersion.Text;
               if (!File.Exists(lastFile)) {
                  throw new Exception(m_cbFwPnFieldbusCpu.Text+" Versions-Info '"+lastFile+"' nicht vorhanden oder keine ausreichende Berechtigung!");
               }
               // Unlike the ComCPU header, the whole version file is parsed as XML. A result whose
               // Version is null or empty is rejected, even when the XML itself is well formed.
               using (FileStream xmlReader = File.OpenRead(lastFile) ) {
                  XmlSerializer serializer = new XmlSerializer(typeof (CFWFieldbusCpu));
                  fwPnFieldbusInformation = (CFWFieldbusCpu) serializer.Deserialize(xmlReader);
                  if (string.IsNullOrEmpty(fwPnFieldbusInformation.Version)) {
                     throw new Exception(m_cbFwPnFieldbusCpu.Text+" Versions-Info '"+lastFile+"': Keine gültige Version enthalten!");
                  }
               }
               // Cleared after success, so a later failure that has nothing to do with this file
               // is not reported against it.
               lastFile = string.Empty;
            }

            if (m_cbFwPnInterfaceCpu.Checked) {
               if (!File.Exists(m_tbFwPnInterfaceCpu.Text)) {
                  throw new Exception(m_cbFwPnInterfaceCpu.Text+" '"+m_tbFwPnInterfaceCpu.Text+"' nicht vorhanden oder keine ausreichende Berechtigung!");
               }
               lastFile = m_tbFwPnInterfaceCpuVersion.Text;
               if (!File.Exists(lastFile)) {
                  throw new Exception(m_cbFwPnInterfaceCpu.Text+" Versions-Info '"+lastFile+"' nicht vorhanden oder keine ausreichende Berechtigung!");
               }
               using (FileStream xmlReader = File.OpenRead(lastFile) ) {
                  XmlSerializer serializer = new XmlSerializer(typeof (CFWInterfaceCpu));
                  fwPnInterfaceInformation = (CFWInterfaceCpu) serializer.Deserialize(xmlReader);
                  if (string.IsNullOrEmpty(fwPnInterfaceInformation.Version)) {
                     throw new Exception(m_cbFwPnInterfaceCpu.Text+" Versions-Info '"+lastFile+"': Keine gültige Version enthalten!");
                  }
               }
               lastFile = string.Empty;
            }

            // The additional files are only checked for existence; their content is not inspected.
            if (m_cbAdditionalFile1.Checked && !File.Exists(m_tbAdditionalFile1.Text)) {
               throw new Exception(m_cbAdditionalFile1.Text+" '"+m_tbAdditionalFile1.Text+"' nicht vorhanden oder keine ausreichende Berechtigung!");
            }
            if (m_cbAdditionalFile2.Checked && !File.Exists(m_tbAdditionalFile2.Text)) {
               throw new Exception(m_cbAdditionalFile2.Text+" '"+m_tbAdditionalFile2.Text+"' nicht vorhanden oder keine ausreichende Berechtigung!");
            }
            if (m_cbAdditionalFile3.Checked && !File.Exists(m_tbAdditionalFile3.Text)) {
               throw new Exception(m_cbAdditionalFile3.Text+" '"+m_tbAdditionalFile3.Text+"' nicht vorhanden oder keine ausreichende Berechtigung!");
            }
            // Path.GetDirectoryName of a bare file name returns "", which Directory.Exists reports
            // as missing. The target must therefore include a folder.
            if (!Directory.Exists(Path.GetDirectoryName(m_tbFwAssembly.Text))) {
               throw new Exception(m_lblFwAssembly.Text+" Pfad '"+Path.GetDirectoryName(m_tbFwAssembly.Text)+"' nicht vorhanden!");
            }

            if (File.Exists(m_tbFwAssembly.Text)) {
               // Answering No ends the handler silently, with no file written and no "Fertig"
               // message.
               if (DialogResult.Yes != MessageBox.Show("'"+m_tbFwAssembly.Text+"' ist bereits vorhanden. Soll diese Datei ersetzt werden?", this.m_btnCreateFwAssembly.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question)) {
                  return;
               }
            }

            // Collect File List
            List<string> fileList = new List<string>();
            // Entries are written in this list order after Information.xml: rotor, stator, ComCPU,
            // netX, interface CPU, then additional files 1 to 3. The version XML files are only
            // read for metadata and are never added.
            if (m_cbMainFwContained.Checked) {
               fileList.Add(m_tbFwRotor.Text);
               fileList.Add(m_tbFwStator.Text);
            }
            if (m_cbFwComCpu.Checked) {
               fileList.Add(m_tbFwComCpu.Text);
            }
            if (m_cbFwPnFieldbusCpu.Checked) {
               fileList.Add(m_tbFwPnFieldbusCpu.Text);
            }
            if (m_cbFwPnInterfaceCpu.Checked) {
               fileList.Add(m_tbFwPnInterfaceCpu.Text);
            }
            if (m_cbAdditionalFile1.Checked) {
               fileList.Add(m_tbAdditionalFile1.Text);
            }
            if (m_cbAdditionalFile2.Checked) {
               fileList.Add(m_tbAdditionalFile2.Text);
            }
            if (m_cbAdditionalFile3.Checked) {
               fileList.Add(m_tbAdditionalFile3.Text);
            }

            // Writing zFW-Archive
            using (ZipOutputStream zos = new ZipOutputStream(File.Create(m_tbFwAssembly.Text))) {
               // UseZip64.Off writes plain zip headers without Zip64 extra data.
               zos.UseZip64 = UseZip64.Off;
               // The password is kept as a Base64 text constant. It is turned into bytes, passed
               // through CryptTool.DecodeBuffer with an XorDeEncoder keyed 0x01, and read as
               // UTF-8. It is set before the first PutNextEntry so that the entries written
               // afterwards are encrypted with it.
               byte[] buffer = XmlEntries.ConvertToByteArray("ZIP_PASSWORD_PLACEHOLDER", XmlEntryType.Base64);
               CryptTool.DecodeBuffer( buffer, new XorDeEncoder((byte)0x01));
               string sPassword = System.Text.Encoding.UTF8.GetString(buffer);

               zos.Password = sPassword;

               // Information.xml is always the first entry, even when no firmware box is checked.
               ZipEntry infoEntry = new ZipEntry( "Information.xml" );
               CFWInformation information = new CFWInformation();
               information.FwScanner.Company     = m_tbCompany.Text;
               information.FwScanner.Product     = m_tbProduct.Text;
               // Without the main firmware, FwScanner.Version keeps whatever default
               // CFWInformation gives it.
               if (m_cbMainFwContained.Checked) {
                  information.FwScanner.Version     = m_tbMainFwVersion.Text;
               }

               // Generate Firmware and Information
               if (m_cbFwComCpu.Checked) {
                  // The ComCPU header was parsed during the checks above.
                  information.FwComCpu.Company = fwComCpuInformation.Company;
                  information.FwComCpu.Product = fwComCpuInformation.Product;
                  information.FwComCpu.Version = fwComCpuInformation.Version;
                  information.FwComCpu.Valid = fwComCpuInformation.Valid;
               }
               // For netX, both the version and the fieldbus type come from its version XML. For
               // the interface CPU, only the version is copied.
               if (m_cbFwPnFieldbusCpu.Checked) {
                  information.FwFieldbusCpu.Version = fwPnFieldbusInformation.Version;
                  information.FwFieldbusCpu.FieldbusType = fwPnFieldbusInformation.FieldbusType;
               }
               if (m_cbFwPnInterfaceCpu.Checked) {
                  information.FwInterfaceCpu.Version = fwPnInterfaceInformation.Version;
               }

               // Generate new Information
               using ( MemoryStream ms = new MemoryStream() ) {
                  // The empty default namespace and the empty namespace set keep xmlns attributes
                  // off the root. OmitXmlDeclaration drops the <?xml ...?> line, so the entry
                  // starts directly with the root element.
                  XmlSerializer serializer = new XmlSerializer( typeof( CFWInformation ), string.Empty );
                  using ( XmlWriter writer = XmlWriter.Create( ms, new XmlWriterSettings { OmitXmlDeclaration = true } ) ) {
                     serializer.Serialize( writer, information, new XmlSerializerNamespaces(new[] { XmlQualifiedName.Empty }) );
                  } // using
                  // ToArray is taken after the writer's using block, because disposing the
                  // XmlWriter flushes its buffered output into ms. Taken earlier, the array could
                  // be incomplete.
                  byte[] data = ms.ToArray();
                  // The size is set before PutNextEntry, so the entry header carries the length.
                  infoEntry.Size = data.Length;
                  zos.PutNextEntry( infoEntry );
                  zos.Write( data, 0, data.Length );
               } // using

               for(int pos = 0; pos < fileList.Count; pos++) {
                  // The entry name is the bare file name, so folders are flattened. Two selected
                  // files with the same name produce two entries with that name.
                  ZipEntry fileEntry = new ZipEntry( Path.GetFileName(fileList[pos]) );

                  using ( FileStream fs = File.OpenRead( fileList[pos] ) ) {
                     // Each file is read fully into memory, closed, and only then written as an
                     // entry.
                     byte[] data = new byte[fs.Length];
                     fs.Read( data, 0, data.Length );
                     fileEntry.Size = fs.Length;
                     fs.Close( );
                     zos.PutNextEntry( fileEntry );
                     zos.Write( data, 0, data.Length );
                  }
               }

               // Finish writes the central directory that makes the archive readable. Close also
               // closes the FileStream opened by File.Create.
               zos.Finish();
               zos.Close();
            }

            MessageBox.Show("Fertig !", m_btnCreateFwAssembly.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
         }
         catch (Exception exp) {
            // One box shows the outer message for validation failures and write failures alike.
            MessageBox.Show(exp.Message, m_btnCreateFwAssembly.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            // The extra message appears only for a failed version XML read that carries an inner
            // exception.
            if (!string.IsNullOrEmpty(lastFile) && exp.InnerException != null) {
               MessageBox.Show(lastFile + ": " + exp.InnerException.Message, m_btnCreateFwAssembly.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
         }
      }

      /// <summary>
      /// Every keystroke or dialog choice saves the path at once; there is no separate save step.
      /// </summary>
      private void m_tbFwRotor_TextChanged(object sender, EventArgs e) {
         setDataStorageValue( KEY_FW_ROTOR, m_tbFwRotor.Text );
      }

      private void m_tbFwStator_TextChanged(object sender, EventArgs e) {
         setDataStorageValue( KEY_FW_STATOR, m_tbFwStator.Text );
      }

      private void m_tbFwComCpu_TextChanged(object sender, EventArgs e) {
         setDataStorageValue( KEY_FW_COMCPU, m_tbFwComCpu.Text );
      }

      private void m_tbFwPnFieldbusCpu_TextChanged(object sender, EventArgs e) {
         setDataStorageValue( KEY_FW_PNFIELDBUSCPU, m_tbFwPnFieldbusCpu.Text );
      }

      private void m_tbFwPnFieldbusCpuVersion_TextChanged(object sender, EventArgs e) {
         setDataStorageValue( KEY_FW_PNFIELDBUSCPU_VERSION, m_tbFwPnFieldbusCpuVersion.Text );
      }

      private void m_tbFwPnInterfaceCpu_TextChanged(object sender, EventArgs e) {
         setDataStorageValue( KEY_FW_PNINTERFACECPU, m_tbFwPnInterfaceCpu.Text );
      }

      private void m_tbFwPnInterfaceCpuVersion_TextChanged(object sender, EventArgs e) {
         setDataStorageValue( KEY_FW_PNINTERFACECPU_VERSION, m_tbFwPnInterfaceCpuVersion.Text );
      }

      private void m_tbAdditionalFile1_TextChanged(object sender, EventArgs e) {
         setDataStorageValue( KEY_FW_ADDFILE1, m_tbAdditionalFile1.Text );
      }

      private void m_tbAdditionalFile2_TextChanged(object sender, EventArgs e) {
         setDataStorageValue( KEY_FW_ADDFILE2, m_tbAdditionalFile2.Text );
      }

      private void m_tbAdditionalFile3_TextChanged(object sender, EventArgs e) {
         setDataStorageValue( KEY_FW_ADDFILE3, m_tbAdditionalFile3.Text );
      }

      private void m_tbFwAssembly_TextChanged(object sender, EventArgs e) {
         setDataStorageValue( KEY_FW_ASSEMBLY, m_tbFwAssembly.Text );
      }

      /// <summary>
      /// Unchecking disables the row's inputs but keeps their text and stored paths, so checking it
      /// again brings them back. The main firmware box also gates the version text box.
      /// </summary>
      private void m_cbMainFwContained_CheckedChanged(object sender, EventArgs e) {
         bool checked_ = m_cbMainFwContained.Checked;
         m_tbMainFwVersion.Enabled = checked_;
         m_btnFwRotor.Enabled      = checked_;
         m_btnFwStator.Enabled     = checked_;
         m_tbFwRotor.Enabled       = checked_;
         m_tbFwStator.Enabled      = checked_;

         setBoolDataStorageValue( KEY_CONTAINED_FWMAIN, checked_);
      }

      /// <summary>
      /// ComCPU has only one file, so only its browse button and text box are toggled.
      /// </summary>
      private void m_cbFwComCpu_CheckedChanged(object sender, EventArgs e) {
         bool checked_ = m_cbFwComCpu.Checked;
         m_btnFwComCpu.Enabled      = checked_;
         m_tbFwComCpu.Enabled       = checked_;

         setBoolDataStorageValue( KEY_CONTAINED_FWCOMCPU, checked_);
      }

      /// <summary>
      /// The netX row toggles its version-info inputs as well, because the create handler requires
      /// both files whenever the box is checked.
      /// </summary>
      private void m_cbFwPnFieldbusCpu_CheckedChanged(object sender, EventArgs e) {
         bool checked_ = m_cbFwPnFieldbusCpu.Checked;
         m_btnFwPnFieldbusCpu.Enabled          = checked_;
         m_btnFwPnFieldbusCpuVersion.Enabled   = checked_;
         m_tbFwPnFieldbusCpu.Enabled           = checked_;
         m_tbFwPnFieldbusCpuVersion.Enabled    = checked_;

         setBoolDataStorageValue( KEY_CONTAINED_FWPNFIELDBUSCPU, checked_);
      }

      /// <summary>
      /// Same two-file toggling as the netX row, for the interface CPU firmware and its version
      /// XML.
      /// </summary>
      private void m_cbFwPnInterfaceCpu_CheckedChanged(object sender, EventArgs e) {
         bool checked_ = m_cbFwPnInterfaceCpu.Checked;
         m_btnFwPnInterfaceCpu.Enabled          = checked_;
         m_btnFwPnInterfaceCpuVersion.Enabled   = checked_;
         m_tbFwPnInterfaceCpu.Enabled           = checked_;
         m_tbFwPnInterfaceCpuVersion.Enabled    = checked_;

         setBoolDataStorageValue( KEY_CONTAINED_FWPNINTERFACECPU, checked_);
      }

      /// <summary>
      /// The additional file rows are independent; any of the three can be on or off without
      /// affecting the others.
      /// </summary>
      private void m_cbAdditionalFile1_CheckedChanged(object sender, EventArgs e) {
         bool checked_ = m_cbAdditionalFile1.Checked;
         m_btnAdditionalFile1.Enabled  = checked_;
         m_tbAdditionalFile1.Enabled   = checked_;

         setBoolDataStorageValue( KEY_CONTAINED_ADDFILE1, checked_);
      }

      private void m_cbAdditionalFile2_CheckedChanged(object sender, EventArgs e) {
         bool checked_ = m_cbAdditionalFile2.Checked;
         m_btnAdditionalFile2.Enabled  = checked_;
         m_tbAdditionalFile2.Enabled   = checked_;

         setBoolDataStorageValue( KEY_CONTAINED_ADDFILE2, checked_);
      }

      private void m_cbAdditionalFile3_CheckedChanged(object sender, EventArgs e) {
         bool checked_ = m_cbAdditionalFile3.Checked;
         m_btnAdditionalFile3.Enabled  = checked_;
         m_tbAdditionalFile3.Enabled   = checked_;

         setBoolDataStorageValue( KEY_CONTAINED_ADDFILE3, checked_);
      }

      #endregion EventHandlers


      #region Generated Code

      /// <summary>
      /// InitializeComponent never assigns components, so it stays null.
      /// </summary>
      private System.ComponentModel.IContainer components = null;
      private Ixmerix.UIControlLibrary.LeGroupBox m_GbFwInformation;
      private Ixmerix.UIControlLibrary.LeGroupBox m_GbMainFwSelection;
      private System.Windows.Forms.TextBox m_tbCompany;
      private System.Windows.Forms.Label m_lblCompany;
      private System.Windows.Forms.Label m_lblVersion;
      private System.Windows.Forms.TextBox m_tbMainFwVersion;
      private System.Windows.Forms.Label m_lblProduct;
      private System.Windows.Forms.TextBox m_tbProduct;
      private System.Windows.Forms.Label m_lblFwRotor;
      private System.Windows.Forms.Label m_lblFwStator;
      private Ixmerix.UIControlLibrary.LeGroupBox m_GbFwDestination;
      private System.Windows.Forms.Label m_lblFwAssembly;
      private System.Windows.Forms.Button m_btnCreateFwAssembly;
      private System.Windows.Forms.Button m_btnFwRotor;
      private System.Windows.Forms.Button m_btnFwAssembly;
      private System.Windows.Forms.TextBox m_tbFwStator;
      private System.Windows.Forms.TextBox m_tbFwRotor;
      private System.Windows.Forms.Button m_btnFwStator;
      private System.Windows.Forms.TextBox m_tbFwAssembly;
      private System.Windows.Forms.CheckBox m_cbMainFwContained;
      private Ixmerix.UIControlLibrary.LeGroupBox m_GbAdditionalFwSelection;
      private System.Windows.Forms.Button m_btnFwComCpu;
      private System.Windows.Forms.Button m_btnFwPnInterfaceCpu;
      private System.Windows.Forms.Button m_btnFwPnFieldbusCpu;
      private System.Windows.Forms.CheckBox m_cbFwPnInterfaceCpu;
      private System.Windows.Forms.CheckBox m_cbFwPnFieldbusCpu;
      private System.Windows.Forms.CheckBox m_cbFwComCpu;
      private System.Windows.Forms.TextBox m_tbFwComCpu;
      private System.Windows.Forms.TextBox m_tbFwPnInterfaceCpu;
      private System.Windows.Forms.Label m_lblFwPnInterfaceCpuVersion;
      private System.Windows.Forms.TextBox m_tbFwPnInterfaceCpuVersion;
      private System.Windows.Forms.TextBox m_tbFwPnFieldbusCpu;
      private System.Windows.Forms.Label m_lblFwPnFieldbusCpuVersion;
      private System.Windows.Forms.TextBox m_tbFwPnFieldbusCpuVersion;
      private Ixmerix.UIControlLibrary.LeGroupBox m_GbAdditionalFilesSelection;
      private System.Windows.Forms.TextBox m_tbAdditionalFile3;
      private System.Windows.Forms.Button m_btnAdditionalFile3;
      private System.Windows.Forms.CheckBox m_cbAdditionalFile3;
      private System.Windows.Forms.TextBox m_tbAdditionalFile2;
      private System.Windows.Forms.Button m_btnAdditionalFile2;
      private System.Windows.Forms.CheckBox m_cbAdditionalFile2;
      private System.Windows.Forms.TextBox m_tbAdditionalFile1;
      private System.Windows.Forms.Button m_btnAdditionalFile1;
      private System.Windows.Forms.CheckBox m_cbAdditionalFile1;
      private System.Windows.Forms.Button m_btnFwPnInterfaceCpuVersion;
      private System.Windows.Forms.Button m_btnFwPnFieldbusCpuVersion;

      /// <summary> 
      /// Clean up any resources being used.
      /// </summary>
      /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
      protected override void Dispose( bool disposing ) {
         // Because components stays null, this branch is skipped, and the child controls are
         // released through base.Dispose.
         if( disposing && ( components != null ) ) {
            components.Dispose();
         }
         base.Dispose( disposing );
      }

      #region Windows Form Designer generated code

      /// <summary> 
      /// Required method for Designer support - do not modify 
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent() {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FirmwareAssemblyCtrl));
        this.m_GbMainFwSelection = new Ixmerix.UIControlLibrary.LeGroupBox();
        this.m_tbMainFwVersion = new System.Windows.Forms.TextBox();
        this.m_btnFwStator = new System.Windows.Forms.Button();
        this.m_btnFwRotor = new System.Windows.Forms.Button();
        this.m_cbMainFwContained = new System.Windows.Forms.CheckBox();
        this.m_lblVersion = new System.Windows.Forms.Label();
        this.m_lblFwRotor = new System.Windows.Forms.Label();
        this.m_tbFwStator = new System.Windows.Forms.TextBox();
        this.m_tbFwRotor = new System.Windows.Forms.TextBox();
        this.m_lblFwStator = new System.Windows.Forms.Label();
        this.m_GbFwInformation = new Ixmerix.UIControlLibrary.LeGroupBox();
        this.m_lblCompany = new System.Windows.Forms.Label();
        this.m_lblProduct = new System.Windows.Forms.Label();
        this.m_tbProduct = new System.Windows.Forms.TextBox();
        this.m_tbCompany = new System.Windows.Forms.TextBox();
        this.m_GbFwDestination = new Ixmerix.UIControlLibrary.LeGroupBox();
        this.m_btnFwAssembly = new System.Windows.Forms.Button();
        this.m_lblFwAssembly = new System.Windows.Forms.Label();
        this.m_tbFwAssembly = new System.Windows.Forms.TextBox();
        this.m_btnCreateFwAssembly = new System.Windows.Forms.Button();
        this.m_GbAdditionalFwSelection = new Ixmerix.UIControlLibrary.LeGroupBox();
        this.m_btnFwPnInterfaceCpu = new System.Windows.Forms.Button();
        this.m_btnFwPnFieldbusCpu = new System.Windows.Forms.Button();
        this.m_btnFwComCpu = new System.Windows.Forms.Button();
        this.m_tbFwPnInterfaceCpu = new System.Windows.Forms.TextBox();
        this.m_lblFwPnInterfaceCpuVersion = new System.Windows.Forms.Label();
        this.m_tbFwPnInterfaceCpuVersion = new System.Windows.Forms.TextBox();
        this.m_tbFwPnFieldbusCpu = new System.Windows.Forms.TextBox();
        this.m_lblFwPnFieldbusCpuVersion = new System.Windows.Forms.Label();
        this.m_tbFwPnFieldbusCpuVersion = new System.Windows.Forms.TextBox();
        this.m_cbFwPnInterfaceCpu = new System.Windows.Forms.CheckBox();
        this.m_cbFwPnFieldbusCpu = new System.Windows.Forms.CheckBox();
        this.m_cbFwComCpu = new System.Windows.Forms.CheckBox();
        this.m_tbFwComCpu = new System.Windows.Forms.TextBox();
        this.m_GbAdditionalFilesSelection = new Ixmerix.UIControlLibrary.LeGroupBox();
        this.m_btnAdditionalFile3 = new System.Windows.Forms.Button();
        this.m_btnAdditionalFile2 = new System.Windows.Forms.Button();
        this.m_btnAdditionalFile1 = new System.Windows.Forms.Button();
        this.m_tbAdditionalFile3 = new System.Windows.Forms.TextBox();
        this.m_cbAdditionalFile3 = new System.Windows.Forms.CheckBox();
        this.m_tbAdditionalFile2 = new System.Windows.Forms.TextBox();
        this.m_cbAdditionalFile2 = new System.Windows.Forms.CheckBox();
        this.m_tbAdditionalFile1 = new System.Windows.Forms.TextBox();
        this.m_cbAdditionalFile1 = new System.Windows.Forms.CheckBox();
        this.m_btnFwPnFieldbusCpuVersion = new System.Windows.Forms.Button();
        this.m_btnFwPnInterfaceCpuVersion = new System.Windows.Forms.Button();
        this.m_GbMainFwSelection.SuspendLayout();
        this.m_GbFwInformation.SuspendLayout();
        this.m_GbFwDestination.SuspendLayout();
        this.m_GbAdditionalFwSelection.SuspendLayout();
        this.m_GbAdditionalFilesSelection.SuspendLayout();
        this.SuspendLayout();
        //
        // m_GbMainFwSelection
        //
        this.m_GbMainFwSelection.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right)));
        this.m_GbMainFwSelection.Controls.Add(this.m_tbMainFwVersion);
        this.m_GbMainFwSelection.Controls.Add(this.m_btnFwStator);
        this.m_GbMainFwSelection.Controls.Add(this.m_btnFwRotor);
        this.m_GbMainFwSelection.Controls.Add(this.m_cbMainFwContained);
        this.m_GbMainFwSelection.Controls.Add(this.m_lblVersion);
        this.m_GbMainFwSelection.Controls.Add(this.m_lblFwRotor);
        this.m_GbMainFwSelection.Controls.Add(this.m_tbFwStator);
        this.m_GbMainFwSelection.Controls.Add(this.m_tbFwRotor);
        this.m_GbMainFwSelection.Controls.Add(this.m_lblFwStator);
        this.m_GbMainFwSelection.Location = new System.Drawing.Point(12, 102);
        this.m_GbMainFwSelection.Name = "m_GbMainFwSelection";
        this.m_GbMainFwSelection.Padding = new System.Windows.Forms.Padding(2);
        this.m_GbMainFwSelection.Size = new System.Drawing.Size(684, 142);
        this.m_GbMainFwSelection.TabIndex = 1;
        this.m_GbMainFwSelection.Text = "Geräte Firmware (Rotor / Stator)";
        //
        // m_tbMainFwVersion
        //
        this.m_tbMainFwVersion.Location = new System.Drawing.Point(210, 55);
        this.m_tbMainFwVersion.Name = "m_tbMainFwVersion";
        this.m_tbMainFwVersion.Size = new System.Drawing.Size(181, 20);
        this.m_tbMainFwVersion.TabIndex = 5;
        //
        // m_btnFwStator
        //
        this.m_btnFwStator.Image = ((System.Drawing.Image)(resources.GetObject("m_btnFwStator.Image")));
        this.m_btnFwStator.Location = new System.Drawing.Point(170, 107);
        this.m_btnFwStator.Name = "m_btnFwStator";
        this.m_btnFwStator.Size = new System.Drawing.Size(33, 23);
        this.m_btnFwStator.TabIndex = 8;
        this.m_btnFwStator.UseVisualStyleBackColor = true;
        this.m_btnFwStator.Click += new System.EventHandler(this.m_btnFwStator_Click);
        //
        // m_btnFwRotor
        //
        this.m_btnFwRotor.Image = ((System.Drawing.Image)(resources.GetObject("m_btnFwRotor.Image")));
        this.m_btnFwRotor.Location = new System.Drawing.Point(170, 81);
        this.m_btnFwRotor.Name = "m_btnFwRotor";
        this.m_btnFwRotor.Size = new System.Drawing.Size(33, 23);
        this.m_btnFwRotor.TabIndex = 4;
        this.m_btnFwRotor.UseVisualStyleBackColor = true;
        this.m_btnFwRotor.Click += new System.EventHandler(this.m_btnFwRotor_Click);
        //
        // m_cbMainFwContained
        //
        this.m_cbMainFwContained.AutoSize = true;
        this.m_cbMainFwContained.Location = new System.Drawing.Point(14, 32);
        this.m_cbMainFwContained.Name = "m_cbMainFwContained";
        this.m_cbMainFwContained.Size = new System.Drawing.Size(416, 17);
        this.m_cbMainFwContained.TabIndex = 10;
        this.m_cbMainFwContained.Text = "Rotor und Stator Firmware soll in zusammengefasster Firmware (.zfw) enthalten sei" +
            "n";
        this.m_cbMainFwContained.UseVisualStyleBackColor = true;
        this.m_cbMainFwContained.CheckedChanged += new System.EventHandler(this.m_cbMainFwContained_CheckedChanged);
        //
        // m_lblVersion
        //
        this.m_lblVersion.AutoSize = true;
        this.m_lblVersion.Location = new System.Drawing.Point(11, 58);
        this.m_lblVersion.Name = "m_lblVersion";
        this.m_lblVersion.Size = new System.Drawing.Size(140, 13);
        this.m_lblVersion.TabIndex = 6;
        this.m_lblVersion.Text = "Version der Geräte-Firmware";
        //
        // m_lblFwRotor
        //
        this.m_lblFwRotor.AutoSize = true;
        this.m_lblFwRotor.Location = new System.Drawing.Point(11, 85);
        this.m_lblFwRotor.Name = "m_lblFwRotor";
        this.m_lblFwRotor.Size = new System.Drawing.Size(78, 13);
        this.m_lblFwRotor.TabIndex = 1;
        this.m_lblFwRotor.Text = "Rotor Firmware";
        //
        // m_tbFwStator
        //
        this.m_tbFwStator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right)));
        this.m_tbFwStator.Location = new System.Drawing.Point(210, 109);
        this.m_tbFwStator.Name = "m_tbFwStator";
        this.m_tbFwStator.Size = new System.Drawing.Size(459, 20);
        this.m_tbFwStator.TabIndex = 6;
        this.m_tbFwStator.TextChanged += new System.EventHandler(this.m_tbFwStator_TextChanged);
        //
        // m_tbFwRotor
        //
        this.m_tbFwRotor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right)));
        this.m_tbFwRotor.Location = new System.Drawing.Point(210, 82);
        this.m_tbFwRotor.Name = "m_tbFwRotor";
        this.m_tbFwRotor.Size = new System.Drawing.Size(459, 20);
        this.m_tbFwRotor.TabIndex = 5;
        this.m_tbFwRotor.TextChanged += new System.EventHandler(this.m_tbFwRotor_TextChanged);
        //
        // m_lblFwStator
        //
        this.m_lblFwStator.AutoSize = true;
        this.m_lblFwStator.Location = new System.Drawing.Point(11, 112);
        this.m_lblFwStator.Name = "m_lblFwStator";
        this.m_lblFwStator.Size = new System.Drawing.Size(80, 13);
        this.m_lblFwStator.TabIndex = 2;
        this.m_lblFwStator.Text = "Stator Firmware";
        //
        // m_GbFwInformation
        //
        this.m_GbFwInformation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right)));
        this.m_GbFwInformation.Controls.Add(this.m_lblCompany);
        this.m_GbFwInformation.Controls.Add(this.m_lblProduct);
        this.m_GbFwInformation.Controls.Add(this.m_tbProduct);
        this.m_GbFwInformation.Controls.Add(this.m_tbCompany);
        this.m_GbFwInformation.Location = new System.Drawing.Point(12, 4);
        this.m_GbFwInformation.Name = "m_GbFwInformation";
        this.m_GbFwInformation.Padding = new System.Windows.Forms.Padding(2);
        this.m_GbFwInformation.Size = new System.Drawing.Size(684, 88);
        this.m_GbFwInformation.TabIndex = 0;
        this.m_GbFwInformation.Text = "Firmware Information";
        //
        // m_lblCompany
        //
        this.m_lblCompany.AutoSize = true;
        this.m_lblCompany.Location = new System.Drawing.Point(11, 30);
        this.m_lblCompany.Name = "m_lblCompany";
        this.m_lblCompany.Size = new System.Drawing.Size(51, 13);
        this.m_lblCompany.TabIndex = 2;
        this.m_lblCompany.Text = "Company";
        //
        // m_lblProduct
        //
        this.m_lblProduct.AutoSize = true;
        this.m_lblProduct.Location = new System.Drawing.Point(11, 57);
        this.m_lblProduct.Name = "m_lblProduct";
        this.m_lblProduct.Size = new System.Drawing.Size(44, 13);
        this.m_lblProduct.TabIndex = 4;
        this.m_lblProduct.Text = "Product";
        //
        // m_tbProduct
        //
        this.m_tbProduct.Location = new System.Drawing.Point(210, 54);
        this.m_tbProduct.Name = "m_tbProduct";
        this.m_tbProduct.Size = new System.Drawing.Size(181, 20);
        this.m_tbProduct.TabIndex = 3;
        //
        // m_tbCompany
        //
        this.m_tbCompany.Location = new System.Drawing.Point(210, 27);
        this.m_tbCompany.Name = "m_tbCompany";
        this.m_tbCompany.Size = new System.Drawing.Size(181, 20);
        this.m_tbCompany.TabIndex = 1;
        //
        // m_GbFwDestination
        //
        this.m_GbFwDestination.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right)));
        this.m_GbFwDestination.Controls.Add(this.m_btnFwAssembly);
        this.m_GbFwDestination.Controls.Add(this.m_lblFwAssembly);
        this.m_GbFwDestination.Controls.Add(this.m_tbFwAssembly);
        this.m_GbFwDestination.Controls.Add(this.m_btnCreateFwAssembly);
        this.m_GbFwDestination.Location = new System.Drawing.Point(12, 564);
        this.m_GbFwDestination.Name = "m_GbFwDestination";
        this.m_GbFwDestination.Padding = new System.Windows.Forms.Padding(2);
        this.m_GbFwDestination.Size = new System.Drawing.Size(684, 100);
        this.m_GbFwDestination.TabIndex = 2;
        this.m_GbFwDestination.Text = "Zusammengefasste Firmware";
        //
        // m_btnFwAssembly
        //
        this.m_btnFwAssembly.Image = ((System.Drawing.Image)(resources.GetObject("m_btnFwAssembly.Image")));
        this.m_btnFwAssembly.Location = new System.Drawing.Point(170, 30);
        this.m_btnFwAssembly.Name = "m_btnFwAssembly";
        this.m_btnFwAssembly.Size = new System.Drawing.Size(33, 23);
        this.m_btnFwAssembly.TabIndex = 5;
        this.m_btnFwAssembly.UseVisualStyleBackColor = true;
        this.m_btnFwAssembly.Click += new System.EventHandler(this.m_btnFwAssembly_Click);
        //
        // m_lblFwAssembly
        //
        this.m_lblFwAssembly.AutoSize = true;
        this.m_lblFwAssembly.Location = new System.Drawing.Point(11, 35);
        this.m_lblFwAssembly.Name = "m_lblFwAssembly";
        this.m_lblFwAssembly.Size = new System.Drawing.Size(75, 13);
        this.m_lblFwAssembly.TabIndex = 1;
        this.m_lblFwAssembly.Text = "Firmware (Ziel)";
        //
        // m_tbFwAssembly
        //
        this.m_tbFwAssembly.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right)));
        this.m_tbFwAssembly.Location = new System.Drawing.Point(210, 32);
        this.m_tbFwAssembly.Name = "m_tbFwAssembly";
        this.m_tbFwAssembly.Size = new System.Drawing.Size(459, 20);
        this.m_tbFwAssembly.TabIndex = 6;
        this.m_tbFwAssembly.TextChanged += new System.EventHandler(this.m_tbFwAssembly_TextChanged);
        //
        // m_btnCreateFwAssembly
        //
        this.m_btnCreateFwAssembly.Location = new System.Drawing.Point(210, 65);
        this.m_btnCreateFwAssembly.Name = "m_btnCreateFwAssembly";
        this.m_btnCreateFwAssembly.Size = new System.Drawing.Size(250, 23);
        this.m_btnCreateFwAssembly.TabIndex = 2;
        this.m_btnCreateFwAssembly.Text = "Firmware-Datei (.zfw) erstellen";
        this.m_btnCreateFwAssembly.UseVisualStyleBackColor = true;
        this.m_btnCreateFwAssembly.Click += new System.EventHandler(this.m_btnCreateFwAssembly_Click);
        //
        // m_GbAdditionalFwSelection
        //
        this.m_GbAdditionalFwSelection.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right)));
        this.m_GbAdditionalFwSelection.Controls.Add(this.m_btnFwPnInterfaceCpuVersion);
        this.m_GbAdditionalFwSelection.Controls.Add(this.m_btnFwPnFieldbusCpuVersion);
        this.m_GbAdditionalFwSelection.Controls.Add(this.m_btnFwPnInterfaceCpu);
        this.m_GbAdditionalFwSelection.Controls.Add(this.m_btnFwPnFieldbusCpu);
        this.m_GbAdditionalFwSelection.Controls.Add(this.m_btnFwComCpu);
        this.m_GbAdditionalFwSelection.Controls.Add(this.m_tbFwPnInterfaceCpu);
        this.m_GbAdditionalFwSelection.Controls.Add(this.m_lblFwPnInterfaceCpuVersion);
        this.m_GbAdditionalFwSelection.Controls.Add(this.m_tbFwPnInterfaceCpuVersion);
        this.m_GbAdditionalFwSelection.Controls.Add(this.m_tbFwPnFieldbusCpu);
        this.m_GbAdditionalFwSelection.Controls.Add(this.m_lblFwPnFieldbusCpuVersion);
        this.m_GbAdditionalFwSelection.Controls.Add(this.m_tbFwPnFieldbusCpuVersion);
        this.m_GbAdditionalFwSelection.Controls.Add(this.m_cbFwPnInterfaceCpu);
        this.m_GbAdditionalFwSelection.Controls.Add(this.m_cbFwPnFieldbusCpu);
        this.m_GbAdditionalFwSelection.Controls.Add(this.m_cbFwComCpu);
        this.m_GbAdditionalFwSelection.Controls.Add(this.m_tbFwComCpu);
        this.m_GbAdditionalFwSelection.Location = new System.Drawing.Point(12, 252);
        this.m_GbAdditionalFwSelection.Name = "m_GbAdditionalFwSelection";
        this.m_GbAdditionalFwSelection.Padding = new System.Windows.Forms.Padding(2);
        this.m_GbAdditionalFwSelection.Size = new System.Drawing.Size(684, 183);
        this.m_GbAdditionalFwSelection.TabIndex = 3;
        this.m_GbAdditionalFwSelection.Text = "zusätzliche Firmware Komponenten";
        //
        // m_btnFwPnInterfaceCpu
        //
        this.m_btnFwPnInterfaceCpu.Image = ((System.Drawing.Image)(resources.GetObject("m_btnFwPnInterfaceCpu.Image")));
        this.m_btnFwPnInterfaceCpu.Location = new System.Drawing.Point(170, 126);
        this.m_btnFwPnInterfaceCpu.Name = "m_btnFwPnInterfaceCpu";
        this.m_btnFwPnInterfaceCpu.Size = new System.Drawing.Size(33, 23);
        this.m_btnFwPnInterfaceCpu.TabIndex = 14;
        this.m_btnFwPnInterfaceCpu.UseVisualStyleBackColor = true;
        this.m_btnFwPnInterfaceCpu.Click += new System.EventHandler(this.m_btnFwPnInterfaceCpu_Click);
        //
        // m_btnFwPnFieldbusCpu
        //
        this.m_btnFwPnFieldbusCpu.Image = ((System.Drawing.Image)(resources.GetObject("m_btnFwPnFieldbusCpu.Image")));
        this.m_btnFwPnFieldbusCpu.Location = new System.Drawing.Point(170, 64);
        this.m_btnFwPnFieldbusCpu.Name = "m_btnFwPnFieldbusCpu";
        this.m_btnFwPnFieldbusCpu.Size = new System.Drawing.Size(33, 23);
        this.m_btnFwPnFieldbusCpu.TabIndex = 13;
        this.m_btnFwPnFieldbusCpu.UseVisualStyleBackColor = true;
        this.m_btnFwPnFieldbusCpu.Click += new System.EventHandler(this.m_btnFwPnFieldbusCpu_Click);
        //
        // m_btnFwComCpu
        //
        this.m_btnFwComCpu.Image = ((System.Drawing.Image)(resources.GetObject("m_btnFwComCpu.Image")));
        this.m_btnFwComCpu.Location = new System.Drawing.Point(170, 26);
        this.m_btnFwComCpu.Name = "m_btnFwComCpu";
        this.m_btnFwComCpu.Size = new System.Drawing.Size(33, 23);
        this.m_btnFwComCpu.TabIndex = 9;
        this.m_btnFwComCpu.UseVisualStyleBackColor = true;
        this.m_btnFwComCpu.Click += new System.EventHandler(this.m_btnFwComCpu_Click);
        //
        // m_tbFwPnInterfaceCpu
        //
        this.m_tbFwPnInterfaceCpu.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right)));
        this.m_tbFwPnInterfaceCpu.Location = new System.Drawing.Point(209, 127);
        this.m_tbFwPnInterfaceCpu.Name = "m_tbFwPnInterfaceCpu";
        this.m_tbFwPnInterfaceCpu.Size = new System.Drawing.Size(459, 20);
        this.m_tbFwPnInterfaceCpu.TabIndex = 20;
        this.m_tbFwPnInterfaceCpu.TextChanged += new System.EventHandler(this.m_tbFwPnInterfaceCpu_TextChanged);
        //
        // m_lblFwPnInterfaceCpuVersion
        //
        this.m_lblFwPnInterfaceCpuVersion.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
        this.m_lblFwPnInterfaceCpuVersion.AutoSize = true;
        this.m_lblFwPnInterfaceCpuVersion.Location = new System.Drawing.Point(618, 155);
        this.m_lblFwPnInterfaceCpuVersion.Name = "m_lblFwPnInterfaceCpuVersion";
        this.m_lblFwPnInterfaceCpuVersion.Size = new System.Drawing.Size(48, 13);
        this.m_lblFwPnInterfaceCpuVersion.TabIndex = 19;
        this.m_lblFwPnInterfaceCpuVersion.Text = "(Version)";
        //
        // m_tbFwPnInterfaceCpuVersion
        //
        this.m_tbFwPnInterfaceCpuVersion.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right)));
        this.m_tbFwPnInterfaceCpuVersion.Location = new System.Drawing.Point(210, 152);
        this.m_tbFwPnInterfaceCpuVersion.Name = "m_tbFwPnInterfaceCpuVersion";
        this.m_tbFwPnInterfaceCpuVersion.Size = new System.Drawing.Size(402, 20);
        this.m_tbFwPnInterfaceCpuVersion.TabIndex = 18;
        this.m_tbFwPnInterfaceCpuVersion.TextChanged += new System.EventHandler(this.m_tbFwPnInterfaceCpuVersion_TextChanged);
        //
        // m_tbFwPnFieldbusCpu
        //
        this.m_tbFwPnFieldbusCpu.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right)));
        this.m_tbFwPnFieldbusCpu.Location = new System.Drawing.Point(209, 65);
        this.m_tbFwPnFieldbusCpu.Name = "m_tbFwPnFieldbusCpu";
        this.m_tbFwPnFieldbusCpu.Size = new System.Drawing.Size(459, 20);
        this.m_tbFwPnFieldbusCpu.TabIndex = 17;
        this.m_tbFwPnFieldbusCpu.TextChanged += new System.EventHandler(this.m_tbFwPnFieldbusCpu_TextChanged);
        //
        // m_lblFwPnFieldbusCpuVersion
        //
        this.m_lblFwPnFieldbusCpuVersion.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
        this.m_lblFwPnFieldbusCpuVersion.AutoSize = true;
        this.m_lblFwPnFieldbusCpuVersion.Location = new System.Drawing.Point(618, 93);
        this.m_lblFwPnFieldbusCpuVersion.Name = "m_lblFwPnFieldbusCpuVersion";
        this.m_lblFwPnFieldbusCpuVersion.Size = new System.Drawing.Size(48, 13);
        this.m_lblFwPnFieldbusCpuVersion.TabIndex = 16;
        this.m_lblFwPnFieldbusCpuVersion.Text = "(Version)";
        //
        // m_tbFwPnFieldbusCpuVersion
        //
        this.m_tbFwPnFieldbusCpuVersion.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right)));
        this.m_tbFwPnFieldbusCpuVersion.Location = new System.Drawing.Point(210, 90);
        this.m_tbFwPnFieldbusCpuVersion.Name = "m_tbFwPnFieldbusCpuVersion";
        this.m_tbFwPnFieldbusCpuVersion.Size = new System.Drawing.Size(402, 20);
        this.m_tbFwPnFieldbusCpuVersion.TabIndex = 15;
        this.m_tbFwPnFieldbusCpuVersion.TextChanged += new System.EventHandler(this.m_tbFwPnFieldbusCpuVersion_TextChanged);
        //
        // m_cbFwPnInterfaceCpu
        //
        this.m_cbFwPnInterfaceCpu.AutoSize = true;
        this.m_cbFwPnInterfaceCpu.Location = new System.Drawing.Point(14, 127);
        this.m_cbFwPnInterfaceCpu.Name = "m_cbFwPnInterfaceCpu";
        this.m_cbFwPnInterfaceCpu.Size = new System.Drawing.Size(138, 17);
        this.m_cbFwPnInterfaceCpu.TabIndex = 12;
        this.m_cbFwPnInterfaceCpu.Text = "Interface CPU Firmware";
        this.m_cbFwPnInterfaceCpu.UseVisualStyleBackColor = true;
        this.m_cbFwPnInterfaceCpu.CheckedChanged += new System.EventHandler(this.m_cbFwPnInterfaceCpu_CheckedChanged);
        //
        // m_cbFwPnFieldbusCpu
        //
        this.m_cbFwPnFieldbusCpu.AutoSize = true;
        this.m_cbFwPnFieldbusCpu.Location = new System.Drawing.Point(13, 66);
        this.m_cbFwPnFieldbusCpu.Name = "m_cbFwPnFieldbusCpu";
        this.m_cbFwPnFieldbusCpu.Size = new System.Drawing.Size(93, 17);
        this.m_cbFwPnFieldbusCpu.TabIndex = 11;
        this.m_cbFwPnFieldbusCpu.Text = "netX Firmware";
        this.m_cbFwPnFieldbusCpu.UseVisualStyleBackColor = true;
        this.m_cbFwPnFieldbusCpu.CheckedChanged += new System.EventHandler(this.m_cbFwPnFieldbusCpu_CheckedChanged);
        //
        // m_cbFwComCpu
        //
        this.m_cbFwComCpu.AutoSize = true;
        this.m_cbFwComCpu.Location = new System.Drawing.Point(13, 30);
        this.m_cbFwComCpu.Name = "m_cbFwComCpu";
        this.m_cbFwComCpu.Size = new System.Drawing.Size(114, 17);
        this.m_cbFwComCpu.TabIndex = 10;
        this.m_cbFwComCpu.Text = "ComCPU Firmware";
        this.m_cbFwComCpu.UseVisualStyleBackColor = true;
        this.m_cbFwComCpu.CheckedChanged += new System.EventHandler(this.m_cbFwComCpu_CheckedChanged);
        //
        // m_tbFwComCpu
        //
        this.m_tbFwComCpu.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right)));
        this.m_tbFwComCpu.Location = new System.Drawing.Point(210, 27);
        this.m_tbFwComCpu.Name = "m_tbFwComCpu";
        this.m_tbFwComCpu.Size = new System.Drawing.Size(459, 20);
        this.m_tbFwComCpu.TabIndex = 7;
        this.m_tbFwComCpu.TextChanged += new System.EventHandler(this.m_tbFwComCpu_TextChanged);
        //
        // m_GbAdditionalFilesSelection
        //
        this.m_GbAdditionalFilesSelection.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right)));
        this.m_GbAdditionalFilesSelection.Controls.Add(this.m_btnAdditionalFile3);
        this.m_GbAdditionalFilesSelection.Controls.Add(this.m_btnAdditionalFile2);
        this.m_GbAdditionalFilesSelection.Controls.Add(this.m_btnAdditionalFile1);
        this.m_GbAdditionalFilesSelection.Controls.Add(this.m_tbAdditionalFile3);
        this.m_GbAdditionalFilesSelection.Controls.Add(this.m_cbAdditionalFile3);
        this.m_GbAdditionalFilesSelection.Controls.Add(this.m_tbAdditionalFile2);
        this.m_GbAdditionalFilesSelection.Controls.Add(this.m_cbAdditionalFile2);
        this.m_GbAdditionalFilesSelection.Controls.Add(this.m_tbAdditionalFile1);
        this.m_GbAdditionalFilesSelection.Controls.Add(this.m_cbAdditionalFile1);
        this.m_GbAdditionalFilesSelection.Location = new System.Drawing.Point(12, 444);
        this.m_GbAdditionalFilesSelection.Name = "m_GbAdditionalFilesSelection";
        this.m_GbAdditionalFilesSelection.Padding = new System.Windows.Forms.Padding(2);
        this.m_GbAdditionalFilesSelection.Size = new System.Drawing.Size(684, 110);
        this.m_GbAdditionalFilesSelection.TabIndex = 4;
        this.m_GbAdditionalFilesSelection.Text = "zusätzliche Dateien";
        //
        // m_btnAdditionalFile3
        //
        this.m_btnAdditionalFile3.Image = ((System.Drawing.Image)(resources.GetObject("m_btnAdditionalFile3.Image")));
        this.m_btnAdditionalFile3.Location = new System.Drawing.Point(170, 78);
        this.m_btnAdditionalFile3.Name = "m_btnAdditionalFile3";
        this.m_btnAdditionalFile3.Size = new System.Drawing.Size(33, 23);
        this.m_btnAdditionalFile3.TabIndex = 26;
        this.m_btnAdditionalFile3.UseVisualStyleBackColor = true;
        this.m_btnAdditionalFile3.Click += new System.EventHandler(this.m_btnAdditionalFile3_Click);
        //
        // m_btnAdditionalFile2
        //
        this.m_btnAdditionalFile2.Image = ((System.Drawing.Image)(resources.GetObject("m_btnAdditionalFile2.Image")));
        this.m_btnAdditionalFile2.Location = new System.Drawing.Point(170, 52);
        this.m_btnAdditionalFile2.Name = "m_btnAdditionalFile2";
        this.m_btnAdditionalFile2.Size = new System.Drawing.Size(33, 23);
        this.m_btnAdditionalFile2.TabIndex = 23;
        this.m_btnAdditionalFile2.UseVisualStyleBackColor = true;
        this.m_btnAdditionalFile2.Click += new System.EventHandler(this.m_btnAdditionalFile2_Click);
        //
        // m_btnAdditionalFile1
        //
        this.m_btnAdditionalFile1.Image = ((System.Drawing.Image)(resources.GetObject("m_btnAdditionalFile1.Image")));
        this.m_btnAdditionalFile1.Location = new System.Drawing.Point(170, 26);
        this.m_btnAdditionalFile1.Name = "m_btnAdditionalFile1";
        this.m_btnAdditionalFile1.Size = new System.Drawing.Size(33, 23);
        this.m_btnAdditionalFile1.TabIndex = 15;
        this.m_btnAdditionalFile1.UseVisualStyleBackColor = true;
        this.m_btnAdditionalFile1.Click += new System.EventHandler(this.m_btnAdditionalFile1_Click);
        //
        // m_tbAdditionalFile3
        //
        this.m_tbAdditionalFile3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right)));
        this.m_tbAdditionalFile3.Location = new System.Drawing.Point(210, 79);
        this.m_tbAdditionalFile3.Name = "m_tbAdditionalFile3";
        this.m_tbAdditionalFile3.Size = new System.Drawing.Size(456, 20);
        this.m_tbAdditionalFile3.TabIndex = 27;
        this.m_tbAdditionalFile3.TextChanged += new System.EventHandler(this.m_tbAdditionalFile3_TextChanged);
        //
        // m_cbAdditionalFile3
        //
        this.m_cbAdditionalFile3.AutoSize = true;
        this.m_cbAdditionalFile3.Location = new System.Drawing.Point(13, 82);
        this.m_cbAdditionalFile3.Name = "m_cbAdditionalFile3";
        this.m_cbAdditionalFile3.Size = new System.Drawing.Size(60, 17);
        this.m_cbAdditionalFile3.TabIndex = 25;
        this.m_cbAdditionalFile3.Text = "Datei 3";
        this.m_cbAdditionalFile3.UseVisualStyleBackColor = true;
        this.m_cbAdditionalFile3.CheckedChanged += new System.EventHandler(this.m_cbAdditionalFile3_CheckedChanged);
        //
        // m_tbAdditionalFile2
        //
        this.m_tbAdditionalFile2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right)));
        this.m_tbAdditionalFile2.Location = new System.Drawing.Point(210, 53);
        this.m_tbAdditionalFile2.Name = "m_tbAdditionalFile2";
        this.m_tbAdditionalFile2.Size = new System.Drawing.Size(456, 20);
        this.m_tbAdditionalFile2.TabIndex = 24;
        this.m_tbAdditionalFile2.TextChanged += new System.EventHandler(this.m_tbAdditionalFile2_TextChanged);
        //
        // m_cbAdditionalFile2
        //
        this.m_cbAdditionalFile2.AutoSize = true;
        this.m_cbAdditionalFile2.Location = new System.Drawing.Point(13, 56);
        this.m_cbAdditionalFile2.Name = "m_cbAdditionalFile2";
        this.m_cbAdditionalFile2.Size = new System.Drawing.Size(60, 17);
        this.m_cbAdditionalFile2.TabIndex = 22;
        this.m_cbAdditionalFile2.Text = "Datei 2";
        this.m_cbAdditionalFile2.UseVisualStyleBackColor = true;
        this.m_cbAdditionalFile2.CheckedChanged += new System.EventHandler(this.m_cbAdditionalFile2_CheckedChanged);
        //
        // m_tbAdditionalFile1
        //
        this.m_tbAdditionalFile1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right)));
        this.m_tbAdditionalFile1.Location = new System.Drawing.Point(210, 27);
        this.m_tbAdditionalFile1.Name = "m_tbAdditionalFile1";
        this.m_tbAdditionalFile1.Size = new System.Drawing.Size(456, 20);
        this.m_tbAdditionalFile1.TabIndex = 21;
        this.m_tbAdditionalFile1.TextChanged += new System.EventHandler(this.m_tbAdditionalFile1_TextChanged);
        //
        // m_cbAdditionalFile1
        //
        this.m_cbAdditionalFile1.AutoSize = true;
        this.m_cbAdditionalFile1.Location = new System.Drawing.Point(13, 30);
        this.m_cbAdditionalFile1.Name = "m_cbAdditionalFile1";
        this.m_cbAdditionalFile1.Size = new System.Drawing.Size(60, 17);
        this.m_cbAdditionalFile1.TabIndex = 1;
        this.m_cbAdditionalFile1.Text = "Datei 1";
        this.m_cbAdditionalFile1.UseVisualStyleBackColor = true;
        this.m_cbAdditionalFile1.CheckedChanged += new System.EventHandler(this.m_cbAdditionalFile1_CheckedChanged);
        //
        // m_btnFwPnFieldbusCpuVersion
        //
        this.m_btnFwPnFieldbusCpuVersion.Image = ((System.Drawing.Image)(resources.GetObject("m_btnFwPnFieldbusCpuVersion.Image")));
        this.m_btnFwPnFieldbusCpuVersion.Location = new System.Drawing.Point(170, 89);
        this.m_btnFwPnFieldbusCpuVersion.Name = "m_btnFwPnFieldbusCpuVersion";
        this.m_btnFwPnFieldbusCpuVersion.Size = new System.Drawing.Size(33, 23);
        this.m_btnFwPnFieldbusCpuVersion.TabIndex = 21;
        this.m_btnFwPnFieldbusCpuVersion.UseVisualStyleBackColor = true;
        this.m_btnFwPnFieldbusCpuVersion.Click += new System.EventHandler(this.m_btnFwPnFieldbusCpuVersion_Click);
        //
        // m_btnFwPnInterfaceCpuVersion
        //
        this.m_btnFwPnInterfaceCpuVersion.Image = ((System.Drawing.Image)(resources.GetObject("m_btnFwPnInterfaceCpuVersion.Image")));
        this.m_btnFwPnInterfaceCpuVersion.Location = new System.Drawing.Point(170, 151);
        this.m_btnFwPnInterfaceCpuVersion.Name = "m_btnFwPnInterfaceCpuVersion";
        this.m_btnFwPnInterfaceCpuVersion.Size = new System.Drawing.Size(33, 23);
        this.m_btnFwPnInterfaceCpuVersion.TabIndex = 22;
        this.m_btnFwPnInterfaceCpuVersion.UseVisualStyleBackColor = true;
        this.m_btnFwPnInterfaceCpuVersion.Click += new System.EventHandler(this.m_btnFwPnInterfaceCpuVersion_Click);
        //
        // FirmwareAssemblyCtrl
        //
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
        this.AutoScroll = true;
        this.AutoScrollMinSize = new System.Drawing.Size(650, 0);
        this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.Controls.Add(this.m_GbAdditionalFilesSelection);
        this.Controls.Add(this.m_GbAdditionalFwSelection);
        this.Controls.Add(this.m_GbMainFwSelection);
        this.Controls.Add(this.m_GbFwInformation);
        this.Controls.Add(this.m_GbFwDestination);
        this.Margin = new System.Windows.Forms.Padding(0);
        this.Name = "FirmwareAssemblyCtrl";
        this.Size = new System.Drawing.Size(710, 700);
        this.m_GbMainFwSelection.ResumeLayout(false);
        this.m_GbMainFwSelection.PerformLayout();
        this.m_GbFwInformation.ResumeLayout(false);
        this.m_GbFwInformation.PerformLayout();
        this.m_GbFwDestination.ResumeLayout(false);
        this.m_GbFwDestination.PerformLayout();
        this.m_GbAdditionalFwSelection.ResumeLayout(false);
        this.m_GbAdditionalFwSelection.PerformLayout();
        this.m_GbAdditionalFilesSelection.ResumeLayout(false);
        this.m_GbAdditionalFilesSelection.PerformLayout();
        this.ResumeLayout(false);

    }
      #endregion

      #endregion
   }
}
