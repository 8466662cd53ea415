/*
 * Reads the safety field's settings from the configuration model and computes a safety distance
 * and the system measurement error to add to it. Setting Lookup resolves the config service,
 * logger and culture switcher; after that, OnShown stores the field's parameter path and calls
 * Initialize. Initialize reads the resolution, vehicle velocity and response time of the field's
 * BankModA, plus the global constants, then picks the application mode and sets up its rows before
 * computing. Changes to the extra response time or the maximum breaking distance recompute
 * everything through UpdateSafetyDistanceAndSysMeaError. Callers read SafetyDistance, SysMeaError,
 * MeaContOffset and Application, and show problems next to the start button with SetError.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Ixmerix.UIControlLibrary;
using Telnelin.ModelDataService;
using Telnelin.Parameter;
using log4net;
using Telnelin.Services;
using Telnelin.Net;
using Telnelin.LogService;
using Telnelin.RS6045.TransactionService;
using Telnelin.RS6045.Telegrams;
using Telnelin.RS6045.Telegrams.Internal;
using Telnelin.Compress;
using Telnelin.RS6045;
using Telnelin.I18N;
using Telnelin.AutoContourImpl;
using Telnelin.Help;
using Telnelin.Geometric;
using Telnelin.RS6045UI.Properties;
using Alrotra.RS.Common;
using eApplication = Alrotra.PlutoUI.Fields.eApplication;

namespace Telnelin.RS6045UI.Fields
{
    public partial class AutoContOptions : UserControl
    {
        #region fields

        /// <summary>
        /// Created and placed by InitializeComponent; public so hosts can hook its click, also
        /// reachable through BtnStart.
        /// </summary>
        public Button m_btnStart;

        /// <summary>
        /// Fixed approach speed in mm/s. Area protection uses it both in the formula and in the
        /// read-only row 4 box.
        /// </summary>
        private const long HumanApproximateVelocity = 1600L;
        private const string UnitDistance = "mm";
        private const string UnitTime = "ms";
        private const string UnitVelocity = "mm/s";

        /// <summary>
        /// Placeholders in order: velocity, response time, extra response time, additional distance
        /// or maximum breaking distance, measurement error. Example: "1600 mm/s * (20 + 10) ms +
        /// (1200 + 100) mm =".
        /// </summary>
        private const string EquationText = @"{0} mm/s * ({1} + {2}) ms + ({3} + {4}) mm =";

        /// <summary>
        /// Global constants filled by Initialize. They keep their previous value (0 at first) when
        /// the parameter is missing or inactive.
        /// </summary>
        private long m_ConstSysMeaError;
        private long m_ConstSysMeaExtError;
        private long m_ConstSysMeaExtRadius;

        private CultureSwitcher m_cultureSwitcher;
        private IModelDataService m_configService;
        private ILog m_logger;
        private Lookup m_lookup;

        /// <summary>
        /// Write-only and needs a non-null value. Until it is set, m_configService stays null and
        /// OnShown skips all reading and computing.
        /// </summary>
        public Telnelin.Services.Lookup Lookup
        {
            set { 
                m_lookup			= value;
                m_configService		= ModelServiceSelector.LookFor(m_lookup, "Config");
                m_logger			= m_lookup.LookFor<Telnelin.LogService.ILogService>().GetLogger(GetType().Name);
                m_cultureSwitcher	= m_lookup.LookFor<CultureSwitcher>();
								
                // use local culture switcher to have direct access to the ressources
                m_cultureSwitcher.ApplyLanguage(this);
            }
        }

        private StrictNumericUpDown m_numMaxBreakingDistance;
        /// <summary>
        /// Created on first access with range 0–5000 and step 1. AppDependentInitialize and
        /// SetAppDependentRowsVisible touch it in every mode, so it exists even when it is never
        /// shown. Its ValueChanged triggers a recompute.
        /// </summary>
        private StrictNumericUpDown MaxBreakingDistance
        {
            get
            {
                if (m_numMaxBreakingDistance == null)
                {
                    m_numMaxBreakingDistance = new StrictNumericUpDown();
                    m_numMaxBreakingDistance.Increment = 1;
                    m_numMaxBreakingDistance.Minimum = 0;
                    m_numMaxBreakingDistance.Maximum = 5000;
                    m_numMaxBreakingDistance.ValueChanged += new System.EventHandler(MaxBreakingDistance_ValueChanged);
                }
                return m_numMaxBreakingDistance;
            }
        }

        private ReadOnlyTextBox m_txtHumanApproximateVel;

        /// <summary>
        /// Created only when area protection adds it to the table. Until then the backing field is
        /// null, which is why other code checks the field rather than this property.
        /// </summary>
        private ReadOnlyTextBox HumanApproximateVel
        {
            get
            {
                if (m_txtHumanApproximateVel == null)
                {
                    m_txtHumanApproximateVel = new ReadOnlyTextBox();
                    m_txtHumanApproximateVel.Text = HumanApproximateVelocity.ToString();
                }
                return m_txtHumanApproximateVel;
            }
        }

        /// <summary>
        /// Values are the resolution in mm. Initialize fills this with Enum.Parse on the enum
        /// item's StringValue and falls back to D30mm when parsing throws.
        /// </summary>
        private enum eResolution
        {
            D30mm = 30,
            D40mm = 40,
            D50mm = 50,
            D60mm = 60,
            D70mm = 70,
            D150mm = 150
        }

        private long m_respTim;
        private eResolution m_resolution;
        private long m_velVehicle;

        private long m_additionalDistance;
        private long m_sysMeaError;
        private long m_meaContOffset;
        private long m_safetyDistance;

        /// <summary>
        /// Recomputed on each read. Any nonzero vehicle velocity means vehicle protection; with
        /// velocity 0, D150mm means entrance protection and every other resolution means area
        /// protection. Example: velocity 0 and D70mm gives AreaProtection.
        /// </summary>
        public eApplication Application
        {
            get
            {
                if (m_velVehicle == 0)
                {
                    if (m_resolution == eResolution.D150mm)
                    {
                        return eApplication.EntranceProtection;
                    }
                    return eApplication.AreaProtection;
                }
                return eApplication.VehicleProtection;
            }
        }

        public long SysMeaError
        {
            get
            {
                return m_sysMeaError;
            }
        }

        public long MeaContOffset
        {
            get
            {
                return m_meaContOffset;
            }
        }

        public long SafetyDistance
        {
            get
            {
                return m_safetyDistance;
            }
        }

        /// <summary>
        /// Parameter path of this field, set by OnShown. Initialize finds the sibling BankModA
        /// through its parent path.
        /// </summary>
        private string m_IdBase = "";

        public Button BtnStart
        {
            get
            {
                return m_btnStart;
            }
        }

        #endregion

        #region constructors/destructors
        
        public AutoContOptions()
        {
            InitializeComponent();

            // Puts the error icon left of the start button, 7 pixels away.
            m_epStart.SetIconAlignment(m_btnStart, ErrorIconAlignment.MiddleLeft);
            m_epStart.SetIconPadding(m_btnStart, 7);
        }
               
        #endregion

        #region methods

        /// <summary>
        /// Lookup must already be set. Without a config service the previous error text and values
        /// stay as they were.
        /// </summary>
        public void OnShown(string idBase)
        {
            m_IdBase = idBase;

            if (m_configService == null) {
                return; // only small option dlg
            }

            // Clears any earlier error before the values are re-read.
            SetError(string.Empty);
            Initialize();
        }

        public void SetError(string message)
        {
            m_epStart.SetError(m_btnStart, message ?? string.Empty);
        }

        private void Initialize()
        {
            string unit = "";
            string label = "";
            ParameterPath basePath = ParameterPath.CreateFromPath(m_IdBase);

            // Builds the raw path of BankModA with index 1 under the parent of the field's path.
            // Resolution, velocity and response time are all read below it.
            string idBankModA = m_configService.CreateRawPath(basePath.Path.GetParentPath().ToString(), "BankModA", 1);

            // resolution
            EnumItem item = this.ReadEnumParameter(
                PathTool.JoinPath( idBankModA, "Resol" ), out label);
            m_lblResol.Text = label;
            // A missing or inactive parameter gives a null item. The resolution and its text box
            // then keep their previous values, while the label is set to an empty string.
            if(item != null)
            {
                try
                {
                    m_resolution = (eResolution)Enum.Parse ( typeof(eResolution),item.StringValue);
                }
                catch ( System.Exception)
                {
                    m_resolution = eResolution.D30mm;
                }
            
                m_txtResol.Text = item.Name;
            }
            // max rel velocity
            LongData longData = this.ReadParameter<LongData>(
                PathTool.JoinPath( idBankModA, "MaxRelVelocity" ), out label, out unit);
            m_lblVelVehicle.Text = label;
            m_lblVelVehicleUnit.Text = unit;
            // ReadParameter returns null for a missing or inactive parameter. In that case the
            // field and text box keep their old values, and the label and unit become empty.
            if(longData != null)
            {
                m_velVehicle = longData.Value;
                m_txtVelVehicle.Text = m_velVehicle.ToString();
                
            }
            // response time
            longData = this.ReadParameter<LongData>(
                PathTool.JoinPath( idBankModA, "RespTim" ), out label, out unit);
            m_lblRespTime.Text = label;
            m_lblRespTimeUnit.Text = unit;
            if(longData != null)
            {
                m_respTim = longData.Value;
                m_txtRespTime.Text = m_respTim.ToString();
                
            }

            // read global constants: SystemMeasurementError
            longData = this.ReadParameter<LongData>(
                PathTool.JoinPath( "R:1[1].GlobalConstants:1[1]", "SystemMeasurementError" ), out label, out unit);
            // The global constants are read from a fixed path, independent of the field.
            if(longData != null)
                m_ConstSysMeaError = longData.Value;

            // read global constants: SystemMeasurementExtError
            longData = this.ReadParameter<LongData>(
                PathTool.JoinPath( "R:1[1].GlobalConstants:1[1]", "SystemMeasurementExtError" ), out label, out unit);
            if(longData != null)
                m_ConstSysMeaExtError = longData.Value;
            
            // read global constants: SystemMeasurementExtRadius
            longData = this.ReadParameter<LongData>(
                PathTool.JoinPath( "R:1[1].GlobalConstants:1[1]", "SystemMeasurementExtRadius" ), out label, out unit);
            if(longData != null)
                m_ConstSysMeaExtRadius = longData.Value;

            m_lblSysMeaValUnit.Text = UnitDistance;
            m_lblExtRespTimeUnit.Text = UnitTime;
            m_lblSafetyDistUnit.Text = UnitDistance;

            // calc additional distance
            m_additionalDistance = CalcAdditionalDistance(m_resolution);

            // Must come before the computation. It decides which row-4 control exists and whether
            // rows 4–8 are shown.
            AppDependentInitialize();

            longData = this.ReadParameter<LongData>(
                PathTool.JoinPath( "R:1[1].GlobalConstants:1[1]", "MeasurementContourOffset" ), out label, out unit);
            if(longData != null)
                m_meaContOffset = longData.Value;

            // The measurement contour offset read just above does not enter this computation. It
            // is only exposed through MeaContOffset.
            UpdateSafetyDistanceAndSysMeaError();

        }

        /// <summary>
        /// Returns false only for area protection with a 30 or 40 mm resolution; every other case
        /// returns true.
        /// </summary>
        public bool CheckResolution()
        {
            if (Application == eApplication.AreaProtection)
            { // check resolution
                if (m_resolution == eResolution.D30mm || m_resolution == eResolution.D40mm)
                {
                    // wrong resolution
                    return false;
                }
            }
            return true;
        }

        private void AppDependentInitialize()
        {
            // Removes the row-4 control added by an earlier Initialize, so a mode change does not
            // leave two controls in the same cell. GetPositionFromControl reports row -1 for a
            // control that is not in the table.
            if (m_txtHumanApproximateVel != null)
            {
                // Remove the control when not needed, otherwise you can't see the other rows!
                if (m_tableLayout1.GetPositionFromControl(this.m_txtHumanApproximateVel).Row >= 0)
                {
                    m_tableLayout1.Controls.Remove(this.m_txtHumanApproximateVel);
                }
            }
            if (m_tableLayout1.GetPositionFromControl(this.MaxBreakingDistance).Row >= 0)
            {
                // Remove the control when not needed, otherwise you can't see the other rows!
                m_tableLayout1.Controls.Remove(this.MaxBreakingDistance);
            }

            // Each visible mode sets the group title and the row-4 label and unit from resources
            // in the current language, then puts its own input into column 1 of row 4. Entrance
            // protection collapses those rows instead.
            switch (Application)
            {
                case eApplication.AreaProtection:
                    m_gbSafetyDistance.Text = Telnelin.RS6045UI.Properties.Resources.ResourceManager.GetString("AutoContOpt_AreaProtection", m_cultureSwitcher.Language);
                    SetAppDependentRowsVisible(true);
                    m_lblVarParam.Text = Telnelin.RS6045UI.Properties.Resources.ResourceManager.GetString("AutoContOptHumanVelocity", m_cultureSwitcher.Language);
                    m_lblVarParamUnit.Text = UnitVelocity;
                    m_tableLayout1.Controls.Add(this.HumanApproximateVel, 1, 4);
                    break;
                case eApplication.VehicleProtection:
                    m_gbSafetyDistance.Text = Telnelin.RS6045UI.Properties.Resources.ResourceManager.GetString("AutoContOpt_VehicleProtection", m_cultureSwitcher.Language);
                    SetAppDependentRowsVisible(true);
                    m_lblVarParam.Text = Telnelin.RS6045UI.Properties.Resources.ResourceManager.GetString("AutoContOptMaxBreakingDistance", m_cultureSwitcher.Language);
                    m_lblVarParamUnit.Text = UnitDistance;
                    m_tableLayout1.Controls.Add(this.MaxBreakingDistance, 1, 4);
                    break;
                case eApplication.EntranceProtection:
                    m_gbSafetyDistance.Text = Telnelin.RS6045UI.Properties.Resources.ResourceManager.GetString("AutoContOpt_EntranceProtection", m_cultureSwitcher.Language);
                    SetAppDependentRowsVisible(false);
                    break;
                default: break;
            }
        }

        /// <summary>
        /// Hides rows 4–8 by giving them an absolute height of 0, so the rows above stay laid out
        /// without gaps. Showing them makes them auto-size again.
        /// </summary>
        private void SetAppDependentRowsVisible(bool visible)
        {
            m_lblSep.Visible = visible;
            m_numExtRespTime.Visible = visible;
            MaxBreakingDistance.Visible = visible;
            if (m_txtHumanApproximateVel != null)
            {
                m_txtHumanApproximateVel.Visible = visible;
            }
            if (visible)
            {
                m_tableLayout1.RowStyles[4] = new RowStyle(SizeType.AutoSize);
                m_tableLayout1.RowStyles[5] = new RowStyle(SizeType.AutoSize);
                m_tableLayout1.RowStyles[6] = new RowStyle(SizeType.AutoSize);
                m_tableLayout1.RowStyles[7] = new RowStyle(SizeType.AutoSize);
                m_tableLayout1.RowStyles[8] = new RowStyle(SizeType.AutoSize);
            }
            else
            {
                m_tableLayout1.RowStyles[4] = new RowStyle(SizeType.Absolute, 0);
                m_tableLayout1.RowStyles[5] = new RowStyle(SizeType.Absolute, 0);
                m_tableLayout1.RowStyles[6] = new RowStyle(SizeType.Absolute, 0);
                m_tableLayout1.RowStyles[7] = new RowStyle(SizeType.Absolute, 0);
                m_tableLayout1.RowStyles[8] = new RowStyle(SizeType.Absolute, 0);
            }
        }

        /// <summary>
        /// Returns default(T) (null for reference types) with an empty name and unit when the
        /// parameter is missing or inactive. The unit is filled only when the parameter class
        /// offers a RangeParameterClass.
        /// </summary>
        private T ReadParameter<T>(string id, out string name, out string unit)
        {
            T result = default(T);
            unit = string.Empty;
            name = string.Empty;

            IParameter parameter = m_configService.GetParameterById(id);
            if ((parameter != null) && parameter.Active)
            {
                name = parameter.Name;
                result = parameter.Data.GetLookup().LookFor<T>();

                RangeParameterClass rpc = parameter.ParameterClass.GetLookup( ).LookFor<RangeParameterClass>( );
                if ( rpc != null )
                {
                    unit = rpc.Unit;
                }
            }
            return result;
        }

        /// <summary>
        /// Same contract as ReadParameter for enum parameters: Data2Item maps the stored data to
        /// its enum item, and the result is null when the parameter is missing or inactive.
        /// </summary>
        private EnumItem ReadEnumParameter( string id, out string name)
        {
            EnumItem item = null;
            name = string.Empty;
            IParameter parameter =m_configService.GetParameterById(id);
            if ((parameter != null) && parameter.Active )
            {
                name = parameter.Name;
                item = parameter.ParameterClass.GetLookup().LookFor<EnumParameterClass>().Data2Item(parameter.Data);
            }
            return item;
        }

        /// <summary>
        /// Examples: D60mm gives 1140; D70mm and D150mm give 1080; D30mm–D50mm and any unnamed
        /// value give 1200.
        /// </summary>
        private uint CalcAdditionalDistance(eResolution resol)
        {
            uint result = 0;

            switch (resol)
            {
                case eResolution.D70mm: 
                case eResolution.D150mm:
                    result = 1080;
                    break;
                case eResolution.D60mm:
                    result = 1140;
                    break;
                default:
                    result = 1200;
                    break;
            }
            return result;
        }

        /// <summary>
        /// Velocity in mm/s times the summed response times in ms divided by 1000, then cast to
        /// long, which drops the fraction. Area protection adds the additional distance; vehicle
        /// protection adds the maximum breaking distance. Example: 20 ms + 10 ms at 1600 mm/s is
        /// 48, plus 1200 gives 1248. If that is at least the ext radius constant, the ext error is
        /// used, otherwise the base error. The result is 1248 plus that error.
        /// </summary>
        private void UpdateSafetyDistanceAndSysMeaError()
        {
            if (Application == eApplication.AreaProtection)
            {
                long safetyDist = (long)(HumanApproximateVelocity * ((m_respTim + (double)m_numExtRespTime.Value) / 1000)) + m_additionalDistance;

                if (safetyDist >= m_ConstSysMeaExtRadius)
                {
                    m_sysMeaError = m_ConstSysMeaExtError;
                }
                else
                {
                    m_sysMeaError = m_ConstSysMeaError;
                }

                m_lblEquation.Text = string.Format(EquationText, HumanApproximateVelocity, m_respTim, m_numExtRespTime.Value, m_additionalDistance, m_sysMeaError);
                m_safetyDistance = safetyDist + m_sysMeaError;
            }
            else if (Application == eApplication.VehicleProtection)
            {
                long safetyDist = (long)(m_velVehicle * ((m_respTim + (double)m_numExtRespTime.Value) / 1000)) + (long)MaxBreakingDistance.Value;

                if (safetyDist >= m_ConstSysMeaExtRadius)
                {
                    m_sysMeaError = m_ConstSysMeaExtError;
                }
                else
                {
                    m_sysMeaError = m_ConstSysMeaError;
                }

                m_lblEquation.Text = string.Format(EquationText, m_velVehicle, m_respTim, m_numExtRespTime.Value, MaxBreakingDistance.Value, m_sysMeaError);
                m_safetyDistance = safetyDist + m_sysMeaError;
            }
            else
            {
                // Entrance protection has no formula: the distance is 0, the error is the base
                // constant and the equation text is empty.
                m_sysMeaError = m_ConstSysMeaError;
                m_lblEquation.Text = string.Empty;
                m_safetyDistance = 0;
            }

            // Both text boxes are refreshed on every path, including entrance protection.
            m_txtSysMeaError.Text = m_sysMeaError.ToString();
            m_txtSafetyDistance.Text = m_safetyDistance.ToString();
        }


        #endregion

        #region Action handlers

        /// <summary>
        /// The breaking distance box exists only in vehicle protection, yet it recomputes in
        /// whatever mode is current.
        /// </summary>
        private void MaxBreakingDistance_ValueChanged(object sender, EventArgs e)
        {
            UpdateSafetyDistanceAndSysMeaError();
        }

        /// <summary>
        /// Recomputes using the current mode and the values read last.
        /// </summary>
        private void ExtRespTime_ValueChanged(object sender, EventArgs e)
        {
            UpdateSafetyDistanceAndSysMeaError();
        }

        private void m_gbSafetyDistance_Enter(object sender, EventArgs e)
        {

        }

        #endregion
    }
}
