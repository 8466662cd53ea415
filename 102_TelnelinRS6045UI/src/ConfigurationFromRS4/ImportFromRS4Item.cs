/*
 * Imports a binary RS4 configuration file into the loaded RSL400 model. The click handler first
 * makes sure a device model exists, asking the user to pick a device if none is loaded. It then
 * asks for confirmation, lets the user pick a .rs file, resets the model to defaults and converts
 * seven RS4 field pairs plus the bank response time and resolution. One HTML summary string is
 * passed by ref through every step, collecting notes and errors, and is shown in a summary form at
 * the end. A failed conversion is followed by a second reset to defaults.
 */
using System;
using System.Windows.Forms;

using Telnelin.Compress;
using Telnelin.Parameter;

using Telnelin.Services;
using Telnelin.ModelDataService;
using Telnelin.LogService;

using Telnelin.RS6045.UDP.Telegrams;
using Telnelin.RS6045.UDP;
using Telnelin.RS6045.UDP.Global;
using Telnelin.RS6045.Telegrams;
using Telnelin.RS6045.Telegrams.Internal;
using Ixmerix.UIControlLibrary.Utils;
using Telnelin.RS6045.DeviceIdentityService;
using Alrotra.Telegrams.RS.Common.Ident;
using Alrotra.Telegrams.RS.GW;
using Alrotra.StdProtocol;
using Ixmerix.UIControlLibrary;
using Telnelin.I18N;
using Telnelin.RS6045.FieldEditor;
using Telnelin.FieldEditor;
using Telnelin.RS6045.FieldEditorImpl;
using Alrotra.Telegrams.RS.Common;
using Le.RS4.Config;


namespace Telnelin.RS6045UI.ConfigurationFromRS4
{
  /// <summary>
  /// Class of one toolstrip item
  /// </summary>
  public class ImportFromRS4Item
  {
    /// <summary>
    /// Lookup
    /// </summary>
    private Lookup m_lookup;
    /// <summary>
    /// Parent control
    /// </summary>
    private System.Windows.Forms.Control m_parent;
    /// <summary>
    /// Configuration from model
    /// </summary>
    private IModelDataService m_configService;
    /// <summary>
    /// Logger
    /// </summary>
    private log4net.ILog m_logger;

    /// <summary>
    /// Service for type identification
    /// </summary>
    private ITypeIdentService m_typeIdentService;

    /// <summary>
    /// Service for device identification
    /// </summary>
    private IDeviceIdentityService<IdentParamsRsl400> m_identityService;

    /// <summary>
    /// Culture switcher
    /// </summary>
    private CultureSwitcher m_cultureSwitcher;

    /// <summary>
    /// Field acces profile
    /// </summary>
    private FieldAccessProfile _fieldAccessProfile;

    /// <summary>
    /// Profile for parameter access
    /// </summary>
    private ParameterAccessProfile _parameterAccessProfile;

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="lookup">Lookup</param>
    /// <param name="parent">Parent control</param>
    public ImportFromRS4Item(Lookup lookup, System.Windows.Forms.Control parent)
    {
      // All services come from the lookup; with a null lookup every service field and the logger
      // stay null.
      m_lookup = lookup;
      m_parent = parent;

      if (m_lookup != null)
      {
        // The configuration model is fetched through ModelServiceSelector with the key "Config"
        // rather than a typed lookup; every later step reads and writes this model.
        m_configService = ModelServiceSelector.LookFor(m_lookup, "Config");
        m_typeIdentService = m_lookup.LookFor<ITypeIdentService>();
        m_identityService = m_lookup.LookFor<IDeviceIdentityService<IdentParamsRsl400>>();
        m_cultureSwitcher = m_lookup.LookFor<CultureSwitcher>();
        _fieldAccessProfile = m_lookup.LookFor<FieldAccessProfile>();
        _parameterAccessProfile = m_lookup.LookFor<ParameterAccessProfile>();

        ILogService LogService = m_lookup.LookFor<ILogService>();
        if (LogService != null)
        {
          // Without a log service m_logger stays null, which is why each logging call below checks
          // it first.
          m_logger = LogService.GetLogger(GetType().ToString());
        }
      }
    }

    #region Eventhandler Methods

    /// <summary>
    /// Button click event handler.
    /// Import the RS4 configuration.
    /// </summary>
    /// <param name="sender">Sende</param>
    /// <param name="e">Parameter</param>
    public void ImportFromRS4Item_Click(object sender, EventArgs e)
    {
      // The summary is an HTML fragment; later steps append to it by ref, and the closing tag is
      // added only just before it is shown.
      string summary = "<html>";

      // This runs before the try block and handles its own errors. False means the user cancelled
      // or setting the type identification failed, and nothing is imported.
      if (!DoPreparationDeviceSelection())
      {
        return;
      }


      try
      {
        //--check access to device configuration
        if (m_configService == null || m_configService.ParamContainer == null)
        {
          // This is thrown into the catch below, which shows and logs it; no reset happens on this
          // path.
          throw new Exception("No Access to configService");
        }

        //--prepare dialog
        DialogResult dlgResult = MessageBox.Show(Telnelin.RS6045UI.Properties.Resources.ResourceManager.GetString("MsgImportRS4ConfigReset", m_cultureSwitcher.Language),
                                                 Telnelin.RS6045UI.Properties.Resources.ResourceManager.GetString("ToolImportRS4Configuration", m_cultureSwitcher.Language),
                                                 MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        // Any answer other than Yes ends the import before a file is chosen or the model is
        // changed.
        if (dlgResult != DialogResult.Yes)
        {
          return;
        }

        //--open dialog to select file
        OpenFileDialog openFile = new OpenFileDialog();
        openFile.Title = Telnelin.RS6045UI.Properties.Resources.ResourceManager.GetString("ToolImportRS4Configuration", m_cultureSwitcher.Language);
        openFile.Filter = Telnelin.RS6045UI.Properties.Resources.ResourceManager.GetString("RS4ConfigurationFile", m_cultureSwitcher.Language) + " (*.rs)|*.rs";
        // FilterIndex is one-based, so 1 selects the single filter entry built above.
        openFile.FilterIndex = 1;

        if (openFile.ShowDialog(m_parent) == DialogResult.OK)
        {
          if (openFile.FileName.Length > 0)
          {
            //--import file "openFile.FileName"
            string filename = openFile.FileName;

            // The model is reset to default values before the file is read, so the imported values
            // are written onto defaults.
            if(!DoPreparationResetConfiguration())
              return;

            // On failure the model is reset a second time, so values written before the failing
            // field pair are set back to defaults. The summary, which now includes the error text,
            // is still shown.
            if (!DoImportRS4Configuration(ref summary, filename))
            {
              //--reset configuration, if error occured        
              DoPreparationResetConfiguration();
            }

            summary = summary + "</html>";
            SummaryForm.Show(m_parent, summary, true, m_cultureSwitcher.Language);
          }
        }
      }
      catch (System.Exception ex)
      {
        // This catches the missing-service exception and anything thrown by the dialogs or the
        // summary form. DoImportRS4Configuration catches its own errors, so conversion failures do
        // not arrive here.
        MessageBox.Show(ex.Message,
                        Telnelin.RS6045UI.Properties.Resources.ResourceManager.GetString("ToolImportRS4Configuration", m_cultureSwitcher.Language),
                        MessageBoxButtons.OK, MessageBoxIcon.Hand);

        if (m_logger != null)
        {
          m_logger.Error("Fehler bei ImportFromRS4Item:ImportFromRS4Item_Click:", ex);
        }
      }
    }

    #endregion

    #region ControlMethods

    /// <summary>
    /// Execute device selection procedure.
    /// </summary>
    /// <returns>True if device selection was successfull</returns>
    private bool DoPreparationDeviceSelection()
    {
      // A device selection is needed only when the service exists but has no model yet. A missing
      // service or an already loaded model skips the dialog and returns true, leaving the missing
      // service to the click handler's check. A null ParamContainer throws here and is reported by
      // the catch below.
      try
      {
        //--check configuration service
        if (m_configService == null || m_configService.ParamContainer.HasModel())
        {
          return true;
        }

        //--open device selection dialog
        Telnelin.DevicePool.AliasSelector AliasSelector = m_lookup.LookFor<Telnelin.DevicePool.AliasSelector>();
        // Without an alias selector no device list can be offered, so selection fails with no
        // message.
        if (AliasSelector == null)
        {
          return false;
        }

        // The dialog gets the fixed argument "Sel"; its Result supplies the device family, type
        // and version used for the type identification.
        Telnelin.DevicePool.UI.DeviceSelection dlgDeviceSel = new Telnelin.DevicePool.UI.DeviceSelection(m_lookup, new string[] { "Sel" });
        dlgDeviceSel.AliasSelector = AliasSelector;

        if (dlgDeviceSel.ShowDialog(m_parent) == DialogResult.OK)
        {
          //--set type identification
          Alrotra.StdProtocol.BusInformation.TypeIdentification ti = new Alrotra.StdProtocol.BusInformation.TypeIdentification(dlgDeviceSel.Result.Device.DeviceFamily, AliasSelector.Oem, dlgDeviceSel.Result.Device.DeviceType);
          ti.ConfVersion = Telnelin.Common.Utils.VersionTool.ToMajorMinor(dlgDeviceSel.Result.DeviceVersion);

          // The concrete TypeIdentService is fetched from the lookup instead of the stored
          // m_typeIdentService. If the lookup holds none, the call throws and the catch reports
          // it. A false result is shown as an internal error and stops the import.
          if (!m_lookup.LookFor<Telnelin.RS6045.DeviceIdentityServiceImpl.TypeIdentService>().SetTypeIdentification(ti, eTypeOrigin.Specified))
          {
            MessageBox.Show("Error when setting the device variant (internal error)",
                            Telnelin.RS6045UI.Properties.Resources.ResourceManager.GetString("ToolImportRS4Configuration", m_cultureSwitcher.Language),
                            MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return false;
          }
        }
        else
        {
          // Cancelling the device dialog stops the import.
          return false;
        }
      }
      catch (Exception ex)
      {
        MessageBox.Show(ex.Message,
                        Telnelin.RS6045UI.Properties.Resources.ResourceManager.GetString("ToolImportRS4Configuration", m_cultureSwitcher.Language),
                        MessageBoxButtons.OK, MessageBoxIcon.Hand);

        if (m_logger != null)
        {
          m_logger.Error("Fehler bei ImportRS4Configuration:OpenFile_Click, Gerätevariante ermitteln:", ex);
        }

        return false;
      }

      return true;
    }

    /// <summary>
    /// Execute reset of RSL400 configuration
    /// </summary>
    /// <returns>Returns true if nothing goes wrong</returns>
    private bool DoPreparationResetConfiguration()
    {
      //--reset device configuration in RSL400
      IParameterContainer paramContainer = m_configService.ParamContainer;
      // Without a model nothing is reset and the method still returns true. With a model, the
      // configuration time is updated, parameters go back to defaults and the service is flagged
      // dirty.
      if (paramContainer.HasModel())
      {
        paramContainer.UpdateConfigTime();
        paramContainer.InitializeDefaultValues();
        m_configService.IsDirty = true;
      }

      return true;
    }

    /// <summary>
    /// Execute RS4 configuration import.
    /// </summary>
    /// <param name="summary">Summary text</param>
    /// <param name="filename">Filename of RS4 configuration</param>
    /// <returns>True if corret, otherwise false</returns>
    private bool DoImportRS4Configuration(ref string summary, string filename)
    {
      // The layout is loaded from an embedded resource before the binary file. The values below
      // are then looked up by path names such as "sk-data.application".
      DynamicConfig rs4Config = new DynamicConfig();
      try
      {
        //--read import file
        summary = summary + string.Format(Telnelin.RS6045UI.Properties.Resources.ResourceManager.GetString("ImportRS4ConfigNoteReadRs4Config", m_cultureSwitcher.Language), filename) + "<br><br>";
        rs4Config.LoadLayoutFromContent(Le.RS4.Config.Properties.Resources.rs4cfglayout);
        rs4Config.LoadBinaryDataFromFile(filename);

        //--read application and response time
        DynamicType cfg_type_application = rs4Config.GetParameter("sk-data.application");
        // The application value is later mapped to a resolution and the violation value to a
        // response time. Both apply to the single bank shared by all field pairs.
        int application = rs4Config.GetWordValue(cfg_type_application);

        DynamicType cfg_type_respontime = rs4Config.GetParameter("sk-data.psf_min_violations");
        int respTime = rs4Config.GetWordValue(cfg_type_respontime);

        //--read field pair beams
        for (int fpCountIdx = 0; fpCountIdx < 7; fpCountIdx++)
        {
          //--read protective fields
          DynamicType cfg_type_prAreaInput = rs4Config.GetParameter(string.Format("sf[{0}].psf.outline", fpCountIdx));
          // Exactly seven field pairs are read, sf[0] to sf[6], each with a protective (psf) and a
          // warning (osf) outline as word arrays.
          ushort[] prAreaBeams = rs4Config.GetWordArray(cfg_type_prAreaInput);

          //--read warning fields
          DynamicType cfg_type_wrAreaInput = rs4Config.GetParameter(string.Format("sf[{0}].osf.outline", fpCountIdx));
          ushort[] wrAreaBeams = rs4Config.GetWordArray(cfg_type_wrAreaInput);

          //--convert fields
          if (!ConvertRS4FpToRSL400Fp(ref summary, fpCountIdx, prAreaBeams, wrAreaBeams, application, respTime))
          {
            // A failing field pair, such as one with a beam above the maximum radius, aborts the
            // remaining ones. The exception is caught below, so the method returns false instead
            // of throwing. Fields are numbered from 1 in the message, e.g. index 2 gives "Field
            // no. 3".
            throw new System.FormatException(string.Format("Field no. {0} couldn't be migrated.", fpCountIdx + 1));
          }
        }

        // After all seven pairs succeed, the closing notes are appended as HTML, each resource
        // text looked up in the current UI language.
        summary = summary + System.Environment.NewLine;
        summary = summary + "<b>" + Telnelin.RS6045UI.Properties.Resources.ResourceManager.GetString("ImportRS4ConfigNoteEndText0", m_cultureSwitcher.Language) + "</b><br><br>";
        summary = summary + Telnelin.RS6045UI.Properties.Resources.ResourceManager.GetString("ImportRS4ConfigNoteEndText0_1", m_cultureSwitcher.Language) + "<br>";
        summary = summary + "<ul>";
        summary = summary + Telnelin.RS6045UI.Properties.Resources.ResourceManager.GetString("ImportRS4ConfigNoteEndText0_2", m_cultureSwitcher.Language) + "<br>";
        summary = summary + Telnelin.RS6045UI.Properties.Resources.ResourceManager.GetString("ImportRS4ConfigNoteEndText0_3", m_cultureSwitcher.Language) + "<br>";
        summary = summary + Telnelin.RS6045UI.Properties.Resources.ResourceManager.GetString("ImportRS4ConfigNoteEndText0_4", m_cultureSwitcher.Language) + "<br>";
        summary = summary + Telnelin.RS6045UI.Properties.Resources.ResourceManager.GetString("ImportRS4ConfigNoteEndText1", m_cultureSwitcher.Language) + "<br>";
        summary = summary + Telnelin.RS6045UI.Properties.Resources.ResourceManager.GetString("ImportRS4ConfigNoteEndText2", m_cultureSwitcher.Language) + "<br>";
        summary = summary + Telnelin.RS6045UI.Properties.Resources.ResourceManager.GetString("ImportRS4ConfigNoteEndText3", m_cultureSwitcher.Language) + "<br>";
        summary = summary + Telnelin.RS6045UI.Properties.Resources.ResourceManager.GetString("ImportRS4ConfigNoteEndText3_1", m_cultureSwitcher.Language) + "<br>";
        summary = summary + Telnelin.RS6045UI.Properties.Resources.ResourceManager.GetString("ImportRS4ConfigNoteEndText3_2", m_cultureSwitcher.Language) + "<br>";

        summary = summary + "</ul><br>";
        summary = summary + Telnelin.RS6045UI.Properties.Resources.ResourceManager.GetString("ImportRS4ConfigNoteEndText4", m_cultureSwitcher.Language) + "<br>";

        return true;
      }
      catch (System.Exception ex)
      {
        // The error text goes into the summary, which the click handler still shows, and into a
        // message box. A radius error therefore reaches the user three times, counting
        // CheckMaxRadius's own box.
        string errorMsg = Telnelin.RS6045UI.Properties.Resources.ResourceManager.GetString("MsgRS4ConfigInvalid", m_cultureSwitcher.Language) +
                            System.Environment.NewLine + "[" + ex.Message + "]";

        summary = summary + System.Environment.NewLine + errorMsg + System.Environment.NewLine;

        MessageBox.Show(errorMsg, Telnelin.RS6045UI.Properties.Resources.ResourceManager.GetString("ToolImportRS4Configuration", m_cultureSwitcher.Language),
                        MessageBoxButtons.OK, MessageBoxIcon.Hand);

        if (m_logger != null)
          m_logger.Error("Error import of RS4 configuration (ImportFromRS4Item::DoImportRS4Configuration)", ex);
      }

      // This is reached only through the catch; the caller then resets the model.
      return false;
    }

    /// <summary>
    /// Convert RS4 field pairs to RSL400 field pairs
    /// </summary>
    /// <param name="summary">Output string with protocoll</param>
    /// <param name="fpCountIdx">Field pair count index</param>
    /// <param name="sfBeams">Source beams of protective fields</param>
    /// <param name="wfBeams">Source beams of warning fields</param>
    /// <param name="appValue">Application value of RS4 config</param>
    /// <param name="respTimeValue">Response time value of RS4 config</param>
    /// <returns>Return true if everything is ok</returns>
    private bool ConvertRS4FpToRSL400Fp(ref string summary, int fpCountIdx, ushort[] sfBeams, ushort[] wfBeams, int appValue, int respTimeValue)
    {
      //--check if all other is ok
      if (m_configService == null || m_configService.ParamContainer == null || !m_configService.ParamContainer.HasModel())
      {
        // This exception propagates to the catch in DoImportRS4Configuration and ends the import.
        throw new System.Exception("No Access to configService, parameterContainer or no model");
      }

      // Maps index 0..6 to RSL400 field pair number 1..7, e.g. index 3 gives FP 4; any other index
      // keeps 0.
      long rsl400FpNo = 0;
      switch (fpCountIdx)
      {
        case 0: rsl400FpNo = 1; break;
        case 1: rsl400FpNo = 2; break;
        case 2: rsl400FpNo = 3; break;
        case 3: rsl400FpNo = 4; break;
        case 4: rsl400FpNo = 5; break;
        case 5: rsl400FpNo = 6; break;
        case 6: rsl400FpNo = 7; break;
      }

      // All paths target protection set 1 and bank 1 under a fixed root, and only the field pair
      // number varies, so every RS4 pair lands in the same bank. The protective and warning field
      // both use the FPModA path of that pair.
      string protSetPath = m_configService.CreateRawPath("R:1[1].CModAset:1[1]", "ProtSet", 1);
      string bankPath = m_configService.CreateRawPath(protSetPath, "Bank", 1);
      string bankModPath = Telnelin.Parameter.PathTool.JoinPath(bankPath, "BankMod");

      string fpPath = m_configService.CreateRawPath(bankPath, "FP", rsl400FpNo);
      string fpModPath = Telnelin.Parameter.PathTool.JoinPath(fpPath, "FPMod");
      string proFieldPath = m_configService.CreateRawPath(fpPath, "FPModA", 1);

      //--bank
      IParameter bankMod = m_configService.GetParameterById(bankModPath);
      // The bank is configured only while its mode is not yet "active". The first field pair of an
      // import switches it on and writes response time and resolution; later pairs see "active"
      // and skip this block, so these values are written once. A missing bank parameter, or one
      // that is not Active, skips the block entirely.
      if ((bankMod != null) && (bankMod.Active) && !bankMod.Data.StringValue.Equals("active"))
      {
        bankMod.Data.StringValue = "active";

        //--set response time
        string bankModAPath = m_configService.CreateRawPath(bankPath, "BankModA", 1);

        string respTimPath = Telnelin.Parameter.PathTool.JoinPath(bankModAPath, "RespTim");
        IParameter respTimParam = m_configService.GetParameterById(respTimPath);
        // respTimParam and resolParam are used without a null check, so their paths are expected
        // to exist in the model. The response time is the RS4 value times 40, e.g. 3 becomes
        // "120".
        respTimParam.Data.StringValue = ConvertRS4ToRSL400RespTime(respTimeValue).ToString();

        // The unit is appended only when the parameter's class is a range class, which carries
        // one.
        Telnelin.Parameter.RangeParameterClass respTimPC = (respTimParam.ParameterClass as Telnelin.Parameter.RangeParameterClass);
        if (respTimPC != null)
        {
          summary = summary + string.Format(Telnelin.RS6045UI.Properties.Resources.ResourceManager.GetString("ImportRS4ConfigNoteParameter", m_cultureSwitcher.Language),
                                                            respTimParam.Name, respTimParam.Data.ToString() + " " + respTimPC.Unit) + System.Environment.NewLine;
        }
        else
        {
          summary = summary + string.Format(Telnelin.RS6045UI.Properties.Resources.ResourceManager.GetString("ImportRS4ConfigNoteParameter", m_cultureSwitcher.Language),
                                            respTimParam.Name, respTimParam.Data.ToString()) + System.Environment.NewLine;
        }

        //--set resolution
        string resolPath = Telnelin.Parameter.PathTool.JoinPath(bankModAPath, "Resol");
        IParameter resolParam = m_configService.GetParameterById(resolPath);
        resolParam.Data.StringValue = ConvertRS4ToRSL400Resolution(appValue);
        summary = summary + string.Format(Telnelin.RS6045UI.Properties.Resources.ResourceManager.GetString("ImportRS4ConfigNoteParameter", m_cultureSwitcher.Language),
                                                           resolParam.Name, resolParam.Data.ToString()) + System.Environment.NewLine;
        summary = summary + System.Environment.NewLine;
      }

      //--fieldpair
      IParameter fieldpairMod = m_configService.GetParameterById(fpModPath);
      // The field pair mode is switched to "active" like the bank. A pair whose mode parameter is
      // missing or not Active is skipped without error, and no fields are written for it.
      if ((fieldpairMod != null) && (fieldpairMod.Active) && !fieldpairMod.Data.StringValue.Equals("active"))
      {
        fieldpairMod.Data.StringValue = "active";
      }

      if ((fieldpairMod != null) && (fieldpairMod.Active))
      {
        summary = summary + string.Format(Telnelin.RS6045UI.Properties.Resources.ResourceManager.GetString("ImportRS4ConfigNoteFieldpair", m_cultureSwitcher.Language),
                          (fpCountIdx + 1).ToString(), fieldpairMod.Name) + System.Environment.NewLine;

        // A temporary editor, disposed at the end of the block, writes the beams. The field pair
        // is added to its view and selected, and FinishPartialFieldChange then stores each field
        // through it.
        using (Telnelin.RS6045.FieldEditorImpl.RS6045Editor fieldHandling = new Telnelin.RS6045.FieldEditorImpl.RS6045Editor(new BeamLayer(_fieldAccessProfile), m_lookup))
        {
          //--create field pair ident
          IParameterSet fpSet = m_configService.GetParameterSetById(fpPath);
          // The ident is built from the field pair's parameter set, so the editor addresses the
          // same raw path as fpPath.
          FieldRecordIdent fpIdent = new Telnelin.RS6045.FieldEditorImpl.FieldRecordIdent(fpSet.ID.RawPath, _parameterAccessProfile);
          fpIdent.Name = fpSet.Name;
          fpIdent.EncodedName = fpSet.EncodedName;
          fieldHandling.AddFieldRecordToView(fpIdent);
          fieldHandling.FieldCollection.SelRecordIdent = fpIdent;

          //--PROTECTIVE FIELD
          //--set data
          ProtectionField field = new ProtectionField(proFieldPath, _fieldAccessProfile, _parameterAccessProfile);
          // The protective limit is a model constant, while the warning limit below is read per
          // field pair using fpIdent.Id.
          field.MaxRadius = Alrotra.RS.Common.ModelDesc.FieldValidator.ReadConstFieldRadiusMax(m_configService, "ProtFieldRadiusMax");
          FieldBeams fieldBeams = new FieldBeams(_fieldAccessProfile);
          ConvertRS4ToRSL400Beams(sfBeams, ref fieldBeams, true);

          // A beam beyond the limit stops this pair before the protective field is stored. False
          // makes the caller throw, which leads to the reset.
          if (!CheckMaxRadius(ref summary, fieldBeams, field.MaxRadius, rsl400FpNo, "P"))
          {
            return false;
          }
          
          //--store field
          fieldHandling.FinishPartialFieldChange(field.Ident, fieldBeams, false);

          //--WARNING FIELD
          //--set data
          WarningField wfield = new WarningField(proFieldPath, _fieldAccessProfile, _parameterAccessProfile);
          wfield.MaxRadius = Alrotra.RS.Common.ModelDesc.FieldValidator.ReadWarnFieldRadiusMax(m_configService, fpIdent.Id, _parameterAccessProfile);
          FieldBeams wfieldBeams = new FieldBeams(_fieldAccessProfile);
          ConvertRS4ToRSL400Beams(wfBeams, ref wfieldBeams, false);

          // If the warning field fails, the protective field of this pair has already been stored;
          // the later reset sets it back.
          if (!CheckMaxRadius(ref summary, wfieldBeams, wfield.MaxRadius, rsl400FpNo, "W"))
          {
            return false;
          }

          //--store field
          fieldHandling.FinishPartialFieldChange(wfield.Ident, wfieldBeams, false);
        }
      }

      // This also returns true for pairs skipped because their mode parameter was missing or
      // inactive.
      return true;
    }
    #endregion


    #region DataConversion

    /// <summary>
    /// Convert resolution from RS4 application value to RSL400
    /// </summary>
    /// <param name="appValue">Application value of RS4 config</param>
    /// <returns>RSL400 resolution</returns>
    private string ConvertRS4ToRSL400Resolution(int appValue)
    {
      //--convert resolution
      string resolution = "D30mm";
      // Maps the RS4 application code to a resolution string. Codes 1, 2, 13 and 16 give D70mm, 8
      // and 10 give D150mm, 32 gives D50mm and 64 gives D40mm. Code 128 or any other code gives
      // the default D30mm.
      if (appValue == 1)
      {
        resolution = "D70mm";
      }
      else if (appValue == 32)
      {
        resolution = "D50mm";
      }
      else if (appValue == 2)
      {
        resolution = "D70mm";
      }
      else if (appValue == 13)
      {
        resolution = "D70mm";
      }
      else if (appValue == 8)
      {
        resolution = "D150mm";
      }
      else if (appValue == 64)
      {
        resolution = "D40mm";
      }
      else if (appValue == 128)
      {
        resolution = "D30mm";
      }
      else if (appValue == 10)
      {
        resolution = "D150mm";
      }
      else if (appValue == 16)
      {
        resolution = "D70mm";
      }

      return resolution;
    }

    /// <summary>
    /// Scales the RS4 value by 40, e.g. 2 becomes 80; no limit is applied here.
    /// </summary>
    private int ConvertRS4ToRSL400RespTime(int respTimeValue)
    {
      //--convert respone time
      return respTimeValue * 40;
    }


    /// <summary>
    /// Convert field data from RS4 to RSL400
    /// </summary>
    /// <param name="rs4Beams">RS4 beams</param>
    /// <param name="rsl400Beams">RSL400 beams</param>
    /// <param name="isPf">True if field is a protective field</param>
    private void ConvertRS4ToRSL400Beams(ushort[] rs4Beams, ref FieldBeams rsl400Beams, bool isPf)
    {
      //--initialise all beam values
      for (int beamCountRe = 0; beamCountRe < 399; beamCountRe++)
      {
        // FieldBeams must hold at least 2700 beams. Beams 0 to 398 have no RS4 counterpart and
        // only get radius 0; their states are not touched.
        rsl400Beams.Beams[beamCountRe].Radius = 0;
      }
      // Beam 399 takes the first RS4 value directly, ahead of the scaled range below.
      setBeamVal(rs4Beams[0], ref rsl400Beams.Beams[399], isPf);

      for (int beamCountRs = 400; beamCountRs <= 2301; beamCountRs++)
      {
        // Each RS4 value covers about 3.6 RSL400 beams via idx = floor((n - 400 + 0.4) / 3.6).
        // Beams 400 to 403 read index 0, 404 reads 1, and 2301 reads floor(1901.4 / 3.6) = 528.
        // rs4Beams therefore needs at least 529 entries, or this throws.
        int idx = (int)System.Math.Floor((beamCountRs - 400 + 0.4) / 3.6);
        setBeamVal(rs4Beams[idx], ref rsl400Beams.Beams[beamCountRs], isPf);
      }
      for (int beamCountRe = 2302; beamCountRe < 2700; beamCountRe++)
      {
        // Beams 2302 to 2699 beyond the scaled range are cleared like the leading ones.
        rsl400Beams.Beams[beamCountRe].Radius = 0;
      }
      for (int beamCountRe = 0; beamCountRe < 2700; beamCountRe++)
      {
        // Every beam, including cleared ones, is marked changed and gets a checksum computed with
        // its own index.
        rsl400Beams.Beams[beamCountRe].Changed = true;
        rsl400Beams.Beams[beamCountRe].CalcCrc(beamCountRe);
      }
    }

    /// <summary>
    /// Check maximum radius
    /// </summary>
    /// <param name="summary">Error message string</param>
    /// <param name="rsl400Beams">RSL400 beams</param>
    /// <param name="maxRadius">Max radius</param>
    /// <param name="rsl400FpNo">RSL400 field pair number</param>
    /// <param name="type">P for protective field, W for warning field</param>
    /// <returns>Returns true if everything is ok</returns>
    private bool CheckMaxRadius(ref string summary, FieldBeams rsl400Beams, ushort maxRadius, long rsl400FpNo, string type)
    {
      for (int beamCountRe = 0; beamCountRe < 2700; beamCountRe++)
      {
        // This stops at the first beam above the limit; a beam equal to the limit passes. For
        // example, radius 5001 with limit 5000 fails, and only that one beam is reported.
        if (rsl400Beams.Beams[beamCountRe].Radius > maxRadius)
        {
          // The type letter picks the resource text; any letter other than "W" uses the protective
          // field text.
          string sRes = "MsgRS4PfRadiusInvalid";
          if (type == "W")
            sRes = "MsgRS4WfRadiusInvalid";

          string errorMsg = string.Format(Telnelin.RS6045UI.Properties.Resources.ResourceManager.GetString(sRes, m_cultureSwitcher.Language),
                                          rsl400FpNo.ToString(), rsl400Beams.Beams[beamCountRe].Radius.ToString() + "mm", maxRadius.ToString() + "mm");
          errorMsg = errorMsg + System.Environment.NewLine;
          // The beam index is appended to locate the offending beam; the text goes into both the
          // summary and a message box.
          errorMsg = errorMsg+"Index:["+beamCountRe.ToString()+"]";

          summary = summary + System.Environment.NewLine;
          summary = summary + errorMsg;
          summary = summary + System.Environment.NewLine;
          MessageBox.Show(errorMsg,
                          Telnelin.RS6045UI.Properties.Resources.ResourceManager.GetString("ToolImportRS4Configuration", m_cultureSwitcher.Language),
                          MessageBoxButtons.OK, MessageBoxIcon.Hand);
                          
          return false;
        }
      }

      return true;
    }

    /// <summary>
    /// Set value of RSL beam
    /// </summary>
    /// <param name="rs4Beam">Value of RS4 beam</param>
    /// <param name="rsl400Beam">Reference to RSL400 beam</param>
    /// <param name="isPf">True if field is a protective field</param>
    private void setBeamVal(ushort rs4Beam, ref FieldBeam rsl400Beam, bool isPf)
    {
      ushort val = rs4Beam;

      // For protective fields, bit 15 of the RS4 word marks a reflector beam: the state is set and
      // the bit masked off, e.g. 0x8064 becomes a reflector with radius 0x64 = 100. Warning field
      // words are taken whole, so a set bit 15 gives a radius of 32768 or more.
      if (isPf && ((val & 0x8000) != 0))
      {
        rsl400Beam.SetState(BeamStates.REFLECTOR, true);
        val = (ushort)(val & 0x7FFF);
      }

      // This method only sets the reflector state and never clears it.
      rsl400Beam.Radius = val;
    }
    #endregion
  }
}
