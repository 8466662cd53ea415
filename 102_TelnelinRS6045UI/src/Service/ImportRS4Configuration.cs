/*
 * Imports a protected RS4 configuration file into the current RSL400 parameter model from a panel
 * with a single toolbar button. A click opens a file dialog. DoPreparation then sets the device
 * type identification and resets the model to defaults, and DoImportRS4Configuration reads, checks
 * and decodes the file. The decoded block holds seven field pairs, and each is passed to
 * ConvertRS4FpToRSL400Fp, which activates the target parameters and writes protection and warning
 * beams through an editor. Progress lines collect in a read-only text box through setProgressText,
 * and m_importRunning stops a second import from starting while DoEvents lets clicks through.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using System.IO;
//  Reading xml files
using System.Xml.Serialization;

using Ixmerix.UIControlLibrary;

using Telnelin.Parameter;
using Telnelin.RS6045;
using Telnelin.RS6045.DeviceIdentityService;
using Telnelin.RS6045.DeviceIdentityServiceImpl;
using Telnelin.RS6045.FieldEditor;
using Telnelin.RS6045.FieldEditorImpl;

using Telnelin.RS6045.ModelDesc;

using Telnelin.RS6045UI.Properties;

using Telnelin.Services;
using Telnelin.I18N;
using Telnelin.LogService;
using Telnelin.ModelDataService;
using Telnelin.UIControlLibrary;

using Alrotra.StdProtocol.BusInformation;

namespace Telnelin.RS6045UI.Service
{
    /// <summary>
    /// DtmAppContent class to access the RS6045 RS4 configuration file transfer
    /// </summary>
    public class ImportRS4Configuration : DtmAppContent
    {
        #region Constants
        /// <summary>
        /// Constant - ToolStripItem name detection zones
        /// </summary>
        private const string TOOLSTRIPITEM_NAME_IMPORTRS4CONFIG = "ImportRS4Config";
        #endregion

        #region Attributes
        /// <summary>
        /// Lookup given to the constructor; kept because DoPreparation and every field-pair
        /// conversion resolve further services and create editors from it.
        /// </summary>
        Telnelin.Services.Lookup m_lookup;

        /// <summary>
        /// ToolStripItemList
        /// </summary>
        private Ixmerix.UIControlLibrary.ToolStripItemList m_toolStripItems;
        /// <summary>
        /// ToolStrip
        /// </summary>
        private Ixmerix.UIControlLibrary.LeToolStrip m_toolStripService;
        /// <summary>
        /// ConfigService
        /// </summary>
        private Telnelin.ModelDataService.IModelDataService m_configService;
        /// <summary>
        /// eventClient
        /// </summary>
        private Telnelin.RS6045.EventClient m_eventClient;
        /// <summary>
        /// CultureSwitcher
        /// </summary>
        private Telnelin.I18N.CultureSwitcher m_cultureSwitcher;
        /// <summary>
        /// var for log4net logger
        /// </summary>
        private log4net.ILog m_logger;
        /// <summary>
        /// true while an import is running
        /// </summary>
        private bool m_importRunning;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Designer-created group box holding the file-name label, the file-name box and the
        /// progress box.
        /// </summary>
        private Ixmerix.UIControlLibrary.LeGroupBox m_gbImportRS4Config;
        private System.Windows.Forms.Label m_lblRS4ConfigFile;
        /// <summary>
        /// Read-only box showing the path of the file being imported.
        /// </summary>
        private System.Windows.Forms.TextBox m_tbRS4ConfigFile;
        /// <summary>
        /// Read-only box that setProgressText fills line by line during preparation and import.
        /// </summary>
        private System.Windows.Forms.TextBox m_tbProgressInfo;

        #endregion

        #region Life Cycle
         /// <summary>
         /// Resolves the toolbar, model service, event client, culture switcher and logger from the
         /// lookup. With a null lookup all of them stay null. The language is applied after
         /// InitializeComponent so the designer controls exist, and the toolbar is built last
         /// because it reads m_cultureSwitcher for the tooltip text.
         /// </summary>
         public ImportRS4Configuration(Telnelin.Services.Lookup lookup)
                : base(lookup) 
         {
            m_lookup = lookup;
            this.InitializeComponent();

            if (m_lookup != null)
            {
                m_toolStripService = m_lookup.LookFor<Ixmerix.UIControlLibrary.LeToolStrip>();

                // The model service is selected by the name "Config"; every later parameter read
                // and write in this class goes through m_configService.
                m_configService = Telnelin.ModelDataService.ModelServiceSelector.LookFor(m_lookup, "Config");

                m_eventClient = m_lookup.LookFor<EventClient>();
                m_cultureSwitcher = m_lookup.LookFor<CultureSwitcher>();

                Telnelin.LogService.ILogService logService = m_lookup.LookFor<Telnelin.LogService.ILogService>();
                if (logService != null)
                {
                    // The logger is named after the runtime type, so a subclass would log under
                    // its own name.
                    m_logger = logService.GetLogger(this.GetType().ToString());
                }
            }

            if (m_cultureSwitcher != null)
            {
                m_cultureSwitcher.ApplyLanguage((Control)this);
            }

            this.InitializeToolBar();         
         }


        /// <summary>
        /// Initializes the toolbar for the RS4 Configuration
        /// </summary>
        public void InitializeToolBar()
        {
            LeToolStripButton toolStripButton = null;

            m_toolStripItems = new ToolStripItemList(5);

            // The button is only collected here; it reaches the shared toolbar when
            // OnParentChanged runs.
            toolStripButton = new LeToolStripButton();
            toolStripButton.Name = TOOLSTRIPITEM_NAME_IMPORTRS4CONFIG;
            toolStripButton.ToolTipText = Resources.ResourceManager.GetString("ImportRS4ConfigOpenFile", m_cultureSwitcher.Language);
            toolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripButton.Image = Telnelin.RS6045UI.Properties.Resources.ImportRS4Config32;
            toolStripButton.Alignment = ToolStripItemAlignment.Left;
            // This click handler starts the whole chain: dialog, preparation, then import.
            toolStripButton.Click += new EventHandler(this.OpenFile_Click);
            m_toolStripItems.Add(toolStripButton);
        }


        /// <summary>
        /// RaisesOnParentChanged event
        /// </summary>
        /// <param name="e">EventArgs</param>
        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            // Items are added to the shared toolbar only once the panel has a parent;
            // m_toolStripItems is null only before InitializeToolBar has run.
            if (this.Parent != null && m_toolStripItems != null)
            {
                m_toolStripService.Items.AddRange(m_toolStripItems.ToArray());
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the toolbar items stay in the shared
            // toolbar.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion



        #region Events
        #endregion

        #region Methods

        /// <summary>
        /// Event handler method
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OpenFile_Click(object sender, EventArgs e)
        {
           // clicks during a running import are ignored
           if (m_importRunning)
           {
               return;
           }
           // Set before any work, so a click that arrives through DoEvents in setProgressText
           // returns at once. The finally block clears the flag on every path, including
           // exceptions.
           m_importRunning = true;
           try
           {
               // Checked before the dialog is shown; the thrown exception reaches the catch below,
               // which shows its message and logs it.
               if (null == m_configService ||
                    null == m_configService.ParamContainer)
               {
                   //... and act carefully
                   throw new Exception("No Access to configService");
               }
               

               OpenFileDialog ofdSelectRS420LFile = new OpenFileDialog();
               ofdSelectRS420LFile.Title = Resources.ResourceManager.GetString("ImportRS4ConfigOpenFile", m_cultureSwitcher.Language);
               //modify to RS configuration file
               ofdSelectRS420LFile.Filter = Resources.ResourceManager.GetString("RS4ConfigurationFile", m_cultureSwitcher.Language) + " (*.rs)|*.rs";
               // The filter has a single entry, so index 1 selects the *.rs pattern.
               ofdSelectRS420LFile.FilterIndex = 1;

               // A cancelled dialog or an empty file name leaves the panel and the model
               // unchanged.
               if (ofdSelectRS420LFile.ShowDialog() == DialogResult.OK &&
                   ofdSelectRS420LFile.FileName.Length > 0)
               {
                   // Clear output text
                   setProgressText(string.Empty, false);
                   m_tbRS4ConfigFile.Text = ofdSelectRS420LFile.FileName;

                   // prepare the RSL400
                   bool processOpend = DoPreparation();
                   // DoImportRS4Configuration catches its own errors, so only failures from the
                   // dialog or DoPreparation reach the catch below.
                   if(processOpend)
                   {
                      DoImportRS4Configuration(ofdSelectRS420LFile.FileName);
                   }
               }

           }
           catch (Exception exc)
           {
               System.Windows.Forms.MessageBox.Show(exc.Message, Resources.ResourceManager.GetString("ImportRS4ConfigOpenFile", m_cultureSwitcher.Language), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
               if (m_logger != null)
               {
                   m_logger.Error("Fehler bei ImportRS4Configuration:OpenFile_Click:", exc);
               }
           } 
           finally
           {
               m_importRunning = false;
           }
        }


        /// <summary>
        /// Sets the type identification and resets the configuration
        /// </summary>
        /// <returns>True if opened and configuraton for a RS420/RSL400 is available</returns>
        private bool DoPreparation()
        {
            // Set the type Identification with the telegram 0x12
            Alrotra.StdProtocol.BusInformation.TypeIdentification typeIdent = new Alrotra.StdProtocol.BusInformation.TypeIdentification("RSL400", "LE", "420L");

            // The type identification service is resolved at call time; its result decides whether
            // the import goes on.
            Telnelin.RS6045.DeviceIdentityServiceImpl.TypeIdentService devIdent = m_lookup.LookFor<Telnelin.RS6045.DeviceIdentityServiceImpl.TypeIdentService>();

            bool typeIdentifyOpen = devIdent.SetTypeIdentification(typeIdent, Telnelin.RS6045.DeviceIdentityService.eTypeOrigin.TYPE_IDENT_IN_CONFIG_FILE);
            // When the identification cannot be set, false is returned before the model is
            // touched, and the import is skipped.
            if (typeIdentifyOpen == true)
            {
                this.setProgressText(Resources.ResourceManager.GetString("ImportRS4ConfigNoteStart", m_cultureSwitcher.Language), false);
                string strDevType = Resources.ResourceManager.GetString("ImportRS4ConfigNoteDevType", m_cultureSwitcher.Language);
                // The device line is the localized prefix followed by the three values of
                // typeIdent, separated by commas.
                strDevType += typeIdent.OemId + ", " + typeIdent.DevFamily + ", " + typeIdent.DevType;
                this.setProgressText(strDevType, true);
            }
            else
            {
                return false;
            }

            // The container is read from m_configService, which OpenFile_Click has already checked
            // for null.
            IParameterContainer container = m_configService.ParamContainer;

            // init the config file
            if (container.HasModel())
            {
                // Without a model the reset is skipped but true is still returned;
                // ConvertRS4FpToRSL400Fp then throws for the missing model, and
                // DoImportRS4Configuration reports that error.
                container.UpdateConfigTime();
                container.InitializeDefaultValues();

                // The service is flagged dirty right after the reset, before any imported beams
                // are written.
                m_configService.IsDirty = true;

                this.setProgressText(Resources.ResourceManager.GetString("ImportRS4ConfigNoteResetConfig", m_cultureSwitcher.Language), true);
            }

            return true;
        }


        /// <summary>
        /// Try to read a RS configuration file an convert to the RSL400 config 
        /// </summary>
        /// <param name="filename">RS configuration file</param>
        private void DoImportRS4Configuration(string filename)
        {
            // 0 = FpPreSelect 
            // 1 = FpContFieldOff 
            // 2 = FpPartField 
            // 3 = FpPShortT 
            // 4 = FpScanReserve
            // 5 = FpSPL1 
            // 6 = FpSPL2 

            try
            {
                //status
                string strOpenFile = String.Format(Resources.ResourceManager.GetString("ImportRS4ConfigNoteReadRs4Config", m_cultureSwitcher.Language), filename);
                // The file name is shown before reading, so it is visible even if reading fails.
                this.setProgressText(strOpenFile, true);

                // read rs configuration file
                byte[] fileContent = System.IO.File.ReadAllBytes(filename);


                // ASCII decoding yields one char per byte, so character indices in str match byte
                // offsets in fileContent; this lets IndexOf locate the binary block.
                string str = Encoding.ASCII.GetString(fileContent);

                // this file has not valid xml => modify...
                string endpatern = @"<RS4ConfigFileProtected>" + str + @"</RS4ConfigFileProtected>";

                // The file content is wrapped in one root element so XmlSerializer can parse
                // several top-level elements as one document. Only name, time, size and checksum
                // are mapped to fields.
                ImportRS4Configuration.RS4ConfigFileProtected prot;
                using (TextReader reader = new StringReader(endpatern))
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(ImportRS4Configuration.RS4ConfigFileProtected));

                    prot = (ImportRS4Configuration.RS4ConfigFileProtected)serializer.Deserialize(reader);

                }

                // the xml file contain the protected RS4 data
                string endDataPat = "<data> ";
                // iIndex_data points at the marker including its trailing space; the binary block
                // starts right after it.
                int iIndex_data = str.IndexOf(endDataPat);

                // extract this data
                byte[] data = new byte[prot.getSizeValue()];

                // Copies exactly the number of bytes given in hex by the size element. A size that
                // reaches past the end of the file makes BlockCopy throw, which the catch below
                // reports.
                System.Buffer.BlockCopy(fileContent, (iIndex_data + endDataPat.Length), data, 0, data.Length);

                // test the data with the CRC
                UInt16 currCrc = 0;
                if (data.Length > 0)
                {
                    Crc16 crc16 = new Crc16();
                    // The CRC is taken over the bytes as stored, before the XOR below, with start
                    // value 0.
                    currCrc = crc16.calculate(data, (uint)data.Length, 0);
                }
                else
                {
                    // A size of zero ends the import here, before any model change beyond the
                    // reset.
                    throw new Exception("length, 0");
                }

                //test the crc
                if (currCrc != prot.getChecksumValue())
                {
                    // A mismatch between the computed CRC and the hex checksum element aborts the
                    // import before decoding.
                    throw new Exception("crc");
                }

                // actual (RSL400 1.3) manner to make a RS4 configuration data file readable for PC 
                for (int i = 0; i < data.Length; i++)
                {
                    // 0xAA is 170 decimal
                    data[i] ^= 170;
                }


                // Each byte becomes the char with the same code, so the text is the decoded list
                // of entries; 60000 is only the starting capacity.
                StringBuilder builder = new StringBuilder(60000);
                foreach (byte oneByte in data)
                {
                    builder.Append(Convert.ToChar(oneByte));
                }

                string buff = builder.ToString();

                // split into the configuration entries
                string[] configDataSplits = buff.Split(' ');


                // the RS4 configuration contains spaces
                // some entries contains a trailing space
                for (int j = 0; j < configDataSplits.Length; j++)
                {
                    // Trim removes whitespace such as line breaks that splitting on spaces alone
                    // leaves around each entry.
                    configDataSplits[j] = configDataSplits[j].Trim();
                }

                // Expected layout: entry 0 is "{", 1 the system id, 3 and 4 the hex bounds of the
                // accessible area, 5 to 16388 the 16384 data bytes, and 16389 "}". That makes at
                // least 16390 entries.
                if (configDataSplits.Length < 16390)
                {
                    throw new Exception("length, configDataSplits");
                }

                // configDataSplits[3] - start of accessable area
                // configDataSplits[4] - end of accessable area
                UInt16 accessStart = Convert.ToUInt16(configDataSplits[3], 16);
                // Both bounds are parsed as hex, so a non-hex entry throws a FormatException that
                // the catch below reports.
                UInt16 accessEnd = Convert.ToUInt16(configDataSplits[4], 16);

                //a '{' shows the start, a '}' the end
                if (configDataSplits[0] != "{" ||
                    configDataSplits[16389] != "}" ||
                    configDataSplits[1] != "430" ||
                    accessStart != 0 ||
                    accessEnd != 16383)
                {
                    // The message lists what was found, for example a file whose end bound is 3FFE
                    // gives "start:0; stop:16382".
                    string outp = @"frame:" + configDataSplits[0] + configDataSplits[16389] + "; SysId:" + configDataSplits[1];
                    outp = outp + "; start:" + accessStart + "; stop:" + accessEnd;
                    throw new Exception(outp);
                }

                // make a new array
                byte[] configData = new byte[16384];
                // k starts at 5, so configData[0] comes from entry 5 and configData[16383] from
                // entry 16388.
                for (int i = 0, k = 5; i < 16384; i++, k++)
                {
                    configData[i] = Convert.ToByte(configDataSplits[k], 16);
                }



                // make a bitconvert of this
                UInt16 sizeRS4Fp = 2192;
                // Each field pair takes 2192 bytes from offset 1024. Its warning values start 1096
                // bytes after its protection values, and each list holds 529 two-byte values read
                // by BitConverter.
                UInt16 sizeRS4FpBeams = 1096;
                UInt16 sizeRS4FpBeamsCount = 529;
                UInt16 offsetRS4FpBeamsOvhd = 1024;
                int maxFieldPairs = 7;


                // Pairs are converted one by one in RS4 order 0 to 6. The last read, the final
                // warning value of pair 6, sits at 1024 + 6*2192 + 1096 + 528*2 = 16328 and ends
                // at byte 16329, inside the 16384-byte block.
                for (int iFpCounter = 0; iFpCounter < maxFieldPairs; iFpCounter++)
                {
                    // read the safefield
                    UInt16[] rs4SafeField = new UInt16[sizeRS4FpBeamsCount];
                    for (int iOffSafeCounter = 0; iOffSafeCounter < rs4SafeField.Length; iOffSafeCounter++)
                    {
                        // Protection value n of pair p is read at 1024 + p*2192 + n*2.
                        rs4SafeField[iOffSafeCounter] = BitConverter.ToUInt16(configData, offsetRS4FpBeamsOvhd + (iFpCounter * sizeRS4Fp) + (iOffSafeCounter * 2));
                    }

                    // read the warnfield
                    UInt16[] rs4WarnField = new UInt16[sizeRS4FpBeamsCount];
                    for (int iOffWarnAreaCounter = 0; iOffWarnAreaCounter < rs4WarnField.Length; iOffWarnAreaCounter++)
                    {
                        // Warning values use the same formula plus 1096.
                        rs4WarnField[iOffWarnAreaCounter] = BitConverter.ToUInt16(configData, offsetRS4FpBeamsOvhd + (iFpCounter * sizeRS4Fp) + sizeRS4FpBeams + (iOffWarnAreaCounter * 2));
                    }

                    //convert
                    ConvertRS4FpToRSL400Fp(iFpCounter, rs4SafeField, rs4WarnField);
                }


                // closing status
                this.setProgressText(string.Empty, true);
                // The four closing notes are separated by empty lines in the progress box.
                this.setProgressText(Resources.ResourceManager.GetString("ImportRS4ConfigNoteEndText1", m_cultureSwitcher.Language), true);
                this.setProgressText(string.Empty, true);
                this.setProgressText(Resources.ResourceManager.GetString("ImportRS4ConfigNoteEndText2", m_cultureSwitcher.Language), true);
                this.setProgressText(string.Empty, true);
                this.setProgressText(Resources.ResourceManager.GetString("ImportRS4ConfigNoteEndText3", m_cultureSwitcher.Language), true);
                this.setProgressText(string.Empty, true);
                this.setProgressText(Resources.ResourceManager.GetString("ImportRS4ConfigNoteEndText4", m_cultureSwitcher.Language), true);
            }
            catch (Exception exc)
            {
                // The error text plus the exception message in brackets goes to the progress box,
                // to a message box and to the log. Pairs already converted before the failure stay
                // written in the model.
                string errText = Resources.ResourceManager.GetString("MsgRS4ConfigInvalid", m_cultureSwitcher.Language) + System.Environment.NewLine + "[" + exc.Message + "]";
                this.setProgressText(string.Empty, true);
                this.setProgressText(errText, true);
                System.Windows.Forms.MessageBox.Show(errText, Resources.ResourceManager.GetString("ImportRS4ConfigOpenFile", m_cultureSwitcher.Language), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);

                if (m_logger != null)
                {
                    m_logger.Error("Error import of RS4 configuration (ImportRS4Configuration:DoImportRS4Configuration)", exc);
                }
            }
        }


        /// <summary>
        /// Convert an rs4 safefield to a RSL400 fieldpair
        /// </summary>
        /// <param name="fpCountIdx">fieldcount index</param>
        /// <param name="sfBeams">array contains all safefield values (defined in RS4)</param>
        /// <param name="wfBeams">array contains all warnfield values (defined in RS4)</param>
        private void ConvertRS4FpToRSL400Fp(int fpCountIdx, UInt16[] sfBeams, UInt16[] wfBeams)
        {
            // Checked for every pair because DoPreparation returns true even when the container
            // has no model.
            if (null == m_configService ||
                null == m_configService.ParamContainer ||
                !m_configService.ParamContainer.HasModel())
            {
                //... and act carefully
                throw new Exception("No Access to configService, parameterContainer or no model");
            }


            long iFpIdx = 0;
            // RS4 indices 0 to 3 map to FP 1 to 4, 4 to FP 7, and 5 and 6 to FP 8 and 9, so FP 5
            // and 6 receive no RS4 data. Any other index would leave iFpIdx at 0; the caller only
            // passes 0 to 6.
            switch (fpCountIdx)
            {
                case 0: //FpPreSelect
                    {
                        iFpIdx = 1;
                        break;
                    }
                case 1: //FpContFieldOff
                    {
                        iFpIdx = 2;
                        break;
                    }
                case 2: //FpPartField 
                    {
                        iFpIdx = 3;
                        break;
                    }
                case 3: //FpPShortT
                    {
                        iFpIdx = 4;
                        break;
                    }
                case 4: //FpScanReserve
                    {
                        iFpIdx = 7; // this is the desired behaviour
                        break;
                    }
                case 5: //FpSPL1 
                    {
                        iFpIdx = 8;
                        break;
                    }
                case 6: //FpSPL2 
                    {
                        iFpIdx = 9;
                        break;
                    }
            }

            // /R:1/CModAset:1/ProtSet:1 konst[1]
            string protSet = m_configService.CreateRawPath("R:1[1].CModAset:1[1]", "ProtSet", 1);
            // The path chain is built step by step: protection set 1, then bank 1 below it, its
            // BankMod parameter, FP iFpIdx below the bank, its FPMod parameter, and mode set
            // FPModA 1.
            string bankParId = m_configService.CreateRawPath(protSet, "Bank", 1);
            string bankIdPath = PathTool.JoinPath(new string[] { bankParId, "BankMod" });
            //conver all fp between RS4 Preset and ShortRange to RSL400 Preset and ShortRange
            string fpId = m_configService.CreateRawPath(bankParId, "FP", iFpIdx);
            string fpIdPath = PathTool.JoinPath(new string[] { fpId, "FPMod" });
            // This path is used for both the protection and the warning field of the pair.
            string safeFieldApath = m_configService.CreateRawPath(fpId, "FPModA", 1);

            //activate the parameter
            IParameter bankIdParameter = m_configService.GetParameterById(bankIdPath);
            if (bankIdParameter != null)
            {
                // A parameter is written only when it is Active and not already "active", so a
                // repeated import leaves it untouched.
                if (bankIdParameter.Active && !bankIdParameter.Data.StringValue.Equals("active"))
                {
                    bankIdParameter.Data.StringValue = "active"; // activate
                }
            }

            //activate the parameter
            IParameter fpIdParameter = m_configService.GetParameterById(fpIdPath);
            if (fpIdParameter != null)
            {
                if (fpIdParameter.Active && !fpIdParameter.Data.StringValue.Equals("active"))
                {
                    fpIdParameter.Data.StringValue = "active"; // activate
                }               
            }

            // test again
            if (fpIdParameter != null && fpIdParameter.Active)
            {
                //langauge
                string fpIdent = string.Format(Resources.ResourceManager.GetString("ImportRS4ConfigNoteFieldpair", m_cultureSwitcher.Language), (fpCountIdx+1).ToString(), fpIdParameter.Name);
                
                //status
                this.setProgressText(fpIdent, true);


                // maintain the fieldpair selection for the gui
                RS6045Editor editor = new RS6045Editor(m_lookup);

                // A new editor is created for each pair and disposed in the finally block, also
                // when a conversion throws; the exception then propagates to
                // DoImportRS4Configuration.
                try
                {
                    IParameterSet fpPs = m_configService.GetParameterSetById(fpId);
                    // The pair is registered with the editor and selected before any field change
                    // is finished.
                    FieldPairIdent fieldPairIdent = new FieldPairIdent(fpPs.ID.RawPath);
                    fieldPairIdent.Name = fpPs.Name;
                    fieldPairIdent.EncodedName = fpPs.EncodedName;
                    editor.AddFieldPairToView(fieldPairIdent);

                    // set the selected one
                    IFieldPairIdent currFieldPair = fieldPairIdent;
                    editor.FieldCollection.SelPairIdent = currFieldPair;

                    // add a safefield, a Protection field
                    ProtectionField safeField = new ProtectionField(safeFieldApath);

                    // The protection field's maximum radius is read from the model for this pair's
                    // path.
                    safeField.MaxRadius = FieldValidator.ReadFieldRadiusMax(m_configService, safeFieldApath);

                    FieldBeams sfBeam = new FieldBeams();
                    // true enables the mirror-bit handling in setBeamVal for protection beams.
                    this.ConvertRS4ToRSL400Beams(sfBeams, ref sfBeam, true);

                    editor.FinishPartialFieldChange(safeField.Ident, sfBeam, false);

                    // even use the same code and simple overwrite the necessary variables...
                    WarningField warnField = new WarningField(safeFieldApath);
                    // The warning field takes its maximum from the constant "WarnFieldRadiusMax"
                    // rather than from the pair's path.
                    warnField.MaxRadius = FieldValidator.ReadConstFieldRadiusMax(m_configService, "WarnFieldRadiusMax");

                    FieldBeams warnBeam = new FieldBeams();
                    // false keeps the top bit of each warning value as part of the radius.
                    this.ConvertRS4ToRSL400Beams(wfBeams, ref warnBeam, false);

                    editor.FinishPartialFieldChange(warnField.Ident, warnBeam, false);
                }
                finally
                {
                    if (editor != null)
                    {
                        editor.Dispose();
                    }
                }
            }
        }


        /// <summary>
        /// Converts the RS4 beams to RSL400 beams
        /// </summary>
        /// <param name="rs4Beams">array contains all safefield values (defined in RS4)</param>
        /// <param name="rsl400Beams">destination FieldBeams object</param>
        /// <param name="isPf">Is a protection field or a warning field</param>
        void ConvertRS4ToRSL400Beams(UInt16[] rs4Beams, ref FieldBeams rsl400Beams, bool isPf)
        {
            //rs4        0 = infinity - only use for begin
            //                   1 .. 38 = 1.4 .. 40 m
            //                   39 .. 137 = 41 .. 139m
            //                   138 .. 240 = 142 .. 245m
            for (int iRsl400Counter = 0; iRsl400Counter <= 398; iRsl400Counter++)
            {
                // Fills a 2700-entry beam list. Beams 0 to 398 get radius 0, 399 takes the first
                // RS4 value, 400 to 2301 follow the formula below, and 2302 to 2699 are zeroed
                // again. Then every beam is marked changed and its CRC recomputed. Beams must hold
                // at least 2700 entries.
                rsl400Beams.Beams[iRsl400Counter].Radius = 0;
            }
            // Beam 399 uses rs4Beams[0]; beams 400 to 403 map to the same value through the
            // formula.
            setBeamVal(rs4Beams[0], ref rsl400Beams.Beams[399], isPf);

            //Formel: [400 - 2301]
            for (int iRsl400Counter = 400; iRsl400Counter <= 2301; iRsl400Counter++)
            {
                // Worked values: 400 gives floor(0.4/3.6) = 0, 403 gives floor(3.4/3.6) = 0, 404
                // gives floor(4.4/3.6) = 1, and 2301 gives floor(1901.4/3.6) = 528, the last of
                // the 529 values. Each RS4 value thus covers about 3.6 target beams.
                int iRS4Counter = (int)Math.Floor((iRsl400Counter - 400 + 0.4) / 3.6);
                setBeamVal(rs4Beams[iRS4Counter], ref rsl400Beams.Beams[iRsl400Counter], isPf);
            }

            // anytning higher than 139 m is 0
            for (int iRsl400Counter = 2302; iRsl400Counter < 2700; iRsl400Counter++)
            {
                rsl400Beams.Beams[iRsl400Counter].Radius = 0;
            }

            // fix the whole array
            for (int iRsl400Counter = 0; iRsl400Counter < 2700; iRsl400Counter++)
            {
                rsl400Beams.Beams[iRsl400Counter].Changed = true;
                // Runs only after all radii and states are set, and covers every entry including
                // the zeroed ones; each CRC is calculated with the beam's own index.
                rsl400Beams.Beams[iRsl400Counter].CalcCrc(iRsl400Counter);
            }
        }

        /// <summary>
        /// Copies one RS4 value into a target beam. For a protection field a set top bit marks the
        /// beam MIRRORED and is removed from the radius, so 0x8064 gives radius 100, mirrored. A
        /// clear bit does not reset the state. For a warning field the raw 16-bit value becomes the
        /// radius.
        /// </summary>
        void setBeamVal(UInt16 rs4Beam, ref FieldBeam rsl400Beam, bool isPf)
        {
            // Mirror Switch ValueSet
            UInt16 rs4BeamTmp = rs4Beam;
            // & 80 00 = 1000 0000 0000 0000 = MirrorSwitchBit
            if (isPf && (0 != (rs4BeamTmp & (UInt16)0x8000)))
            {
                rsl400Beam.SetState(BeamStates.MIRRORED, true);
                rs4BeamTmp &= 0x7FFF;
            }
            rsl400Beam.Radius = rs4BeamTmp;
        }


        /// <summary>
        /// Appends progress text
        /// </summary>
        /// <param name="text">Text to add</param>
        private void setProgressText(string text, bool append)
        {
            // Append adds the text after the existing lines; otherwise the box is replaced by this
            // text alone. Each call ends the text with CRLF, so an empty string adds a blank line.
            if (true == append)
            {
                m_tbProgressInfo.Text = m_tbProgressInfo.Text + text + "\r\n";
            }
            else
            {
                m_tbProgressInfo.Text = text + "\r\n";
            }
            // Refresh repaints the box at once instead of waiting for the next paint message.
            m_tbProgressInfo.Refresh();
            // DoEvents processes pending window messages so the progress box repaints during the
            // synchronous import. Other input, including this panel's toolbar button, is also
            // handled meanwhile; OpenFile_Click ignores a click while an import runs.
            System.Windows.Forms.Application.DoEvents();
        }


        /// <summary>
        /// Required method for Designer support
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportRS4Configuration));
            this.m_gbImportRS4Config = new Ixmerix.UIControlLibrary.LeGroupBox();
            this.m_tbProgressInfo = new System.Windows.Forms.TextBox();
            this.m_lblRS4ConfigFile = new System.Windows.Forms.Label();
            this.m_tbRS4ConfigFile = new System.Windows.Forms.TextBox();
            this.m_gbImportRS4Config.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_gbImportRS4Config
            // 
            this.m_gbImportRS4Config.AccessibleDescription = null;
            this.m_gbImportRS4Config.AccessibleName = null;
            resources.ApplyResources(this.m_gbImportRS4Config, "m_gbImportRS4Config");
            this.m_gbImportRS4Config.BackgroundImage = null;
            this.m_gbImportRS4Config.Controls.Add(this.m_tbProgressInfo);
            this.m_gbImportRS4Config.Controls.Add(this.m_lblRS4ConfigFile);
            this.m_gbImportRS4Config.Controls.Add(this.m_tbRS4ConfigFile);
            this.m_gbImportRS4Config.Font = null;
            this.m_gbImportRS4Config.Name = "m_gbImportRS4Config";
            // 
            // m_tbProgressInfo
            // 
            this.m_tbProgressInfo.AccessibleDescription = null;
            this.m_tbProgressInfo.AccessibleName = null;
            resources.ApplyResources(this.m_tbProgressInfo, "m_tbProgressInfo");
            this.m_tbProgressInfo.BackgroundImage = null;
            this.m_tbProgressInfo.Font = null;
            this.m_tbProgressInfo.Name = "m_tbProgressInfo";
            this.m_tbProgressInfo.ReadOnly = true;
            // 
            // m_lblRS4ConfigFile
            // 
            this.m_lblRS4ConfigFile.AccessibleDescription = null;
            this.m_lblRS4ConfigFile.AccessibleName = null;
            resources.ApplyResources(this.m_lblRS4ConfigFile, "m_lblRS4ConfigFile");
            this.m_lblRS4ConfigFile.Font = null;
            this.m_lblRS4ConfigFile.Name = "m_lblRS4ConfigFile";
            // 
            // m_tbRS4ConfigFile
            // 
            this.m_tbRS4ConfigFile.AccessibleDescription = null;
            this.m_tbRS4ConfigFile.AccessibleName = null;
            resources.ApplyResources(this.m_tbRS4ConfigFile, "m_tbRS4ConfigFile");
            this.m_tbRS4ConfigFile.BackgroundImage = null;
            this.m_tbRS4ConfigFile.Font = null;
            this.m_tbRS4ConfigFile.Name = "m_tbRS4ConfigFile";
            this.m_tbRS4ConfigFile.ReadOnly = true;
            // 
            // ImportRS4Configuration
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.m_gbImportRS4Config);
            this.Font = null;
            this.Name = "ImportRS4Configuration";
            this.m_gbImportRS4Config.ResumeLayout(false);
            this.m_gbImportRS4Config.PerformLayout();
            this.ResumeLayout(false);
        }


        #region Crc16 class
        /// <summary>
        /// Bitwise CRC-16 over bytes, most significant bit first, polynomial 0x1021, with no
        /// reflection and no final XOR; the result depends on start_value, which the import passes
        /// as 0.
        /// </summary>
        public sealed class Crc16
        {
            private UInt16 polynom = 0x1021;

            public UInt16 calculate(byte[] buffer, uint size, UInt16 start_value)
            {
                if (null == buffer)
                {
                    // Null input and size 0 both return 0 regardless of start_value, so a zero
                    // result does not show an empty buffer; the import checks the length itself
                    // first.
                    return 0;
                }

                if (0 == size)
                {
                    return 0;
                }

                UInt16 crc = start_value;

                // size must not exceed the buffer length, or the index runs past the array and
                // throws.
                for (uint i = 0; i < size; i++)
                {
                    byte byte1 = buffer[i];
                    for (byte j = 0; j < 8; j++)
                    {
                        //die hoeste zuerst: 11010000 0xD0
                        UInt16 bit1 = (UInt16)(byte1 >> 7);
                        //wenn crc == 0 dann ist die hoeste der crc 0000000000000000 0x0000 
                        bit1 ^= (UInt16)(crc >> 15);
                        // The feedback bit is the data byte's top bit XOR the CRC's top bit. For
                        // example, byte 0x80 with CRC 0 gives 1 on the first step, so the CRC
                        // becomes 0x1021.
                        bit1 &= 1;

                        //shift the crc
                        crc <<= 1;

                        if (0 != bit1)
                        {
                            crc ^= polynom;
                        }

                        //shif link to caclulate with the next bit
                        byte1 <<= 1;
                    }
                }
                // After all size bytes have been shifted through, the register holds the checksum
                // compared with the file's checksum element.
                return crc;
            }
        }
        #endregion

        /// <summary>
        /// RS4ConfigFileProtected class for reading the xml file with xmlserializer
        /// </summary>
        [XmlRootAttribute("RS4ConfigFileProtected")]
        public class RS4ConfigFileProtected
        {

            /// <summary>
            /// Each field maps to a child element of the same lowercase name and is read as plain
            /// text; size and checksum hold hex numbers.
            /// </summary>
            [XmlElementAttribute("name", DataType = "string")]
            public string Name;
            [XmlElementAttribute("time", DataType = "string")]
            public string Time;
            [XmlElementAttribute("size", DataType = "string")]
            public string Size;
            [XmlElementAttribute("checksum", DataType = "string")]
            public string Checksum;


            /// <summary>
            /// Converts from hex to dex
            /// </summary>
            /// <returns></returns>
            public UInt32 getSizeValue()
            {
                // Parses the trimmed hex text, for example " 1A2B " gives 6699. A missing size
                // element leaves Size null, and Trim then throws; the import's catch reports that.
                return Convert.ToUInt32(Size.Trim(), 16);
            }

            /// <summary>
            /// Converts from hex to dex
            /// </summary>
            /// <returns></returns>
            public UInt16 getChecksumValue()
            {
                // The checksum must fit in 16 bits; a larger hex value throws an
                // OverflowException, which the import reports as an invalid file.
                return Convert.ToUInt16(Checksum.Trim(), 16);
            }
        }
        #endregion
    }
}
