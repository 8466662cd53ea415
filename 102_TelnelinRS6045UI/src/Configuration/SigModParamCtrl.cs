using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Ixmerix.UIControlLibrary;
using Ixmerix.UIControlLibrary.Utils;
using Telnelin.FieldEditor;
using Telnelin.I18N;
using Telnelin.Parameter;
using Telnelin.Services;
using Telnelin.ModelDataService;
using Telnelin.RS6045;

namespace Telnelin.RS6045UI.Configuration
{
    public partial class SigModParamCtrl : Telnelin.UIControlLibrary.DtmAppContent
    {
        private Lookup m_lookup = null;
        private CultureSwitcher m_cultureSwitcher = null;
        private IModelDataService m_configService = null;
        private Alrotra.RS.Common.EventClient m_eventClient = null;
        private ParameterAccessProfile m_parameterAccessProfile = null;
        
        #region constructor

        private string m_IdBase = string.Empty;

        /// <summary>
        /// Constructor of RS6045 signal to preuw-field activation mapping
        /// </summary>
        public SigModParamCtrl(Lookup lookup, string IdBase)
            : base(lookup)
        {
            m_lookup = lookup;
            m_IdBase = IdBase;
            // The services are resolved only when a lookup is given.
            if (m_lookup != null)
            {
                m_configService = ModelServiceSelector.LookFor(m_lookup, "Config");
                m_cultureSwitcher = m_lookup.LookFor<CultureSwitcher>();
                m_eventClient = m_lookup.LookFor<Alrotra.RS.Common.EventClient>();
                m_parameterAccessProfile = m_lookup.LookFor<ParameterAccessProfile>();
            }
            InitializeComponent();
            InitializeBinding();
            m_cultureSwitcher.ApplyLanguage(this);
        }

        #endregion

        #region private methods

        /// <summary>
        /// bind a single SelectFPnrParamCtrl to a param. if the param value (long) is <> 0, 
        /// set the according FPnr combo box to the parameter's value
        /// </summary>
        private void BindFPnrParamCtrl(SelectParamCtrl paramCtrl)
        {
            //bind the select-param ctrl to the param:
            m_configService.BindParamCtrlBase(paramCtrl);
                        
            // Every selection change in the combo box writes the chosen source back to the
            // parameter.
            paramCtrl.SelectedItemChangedCB += FPnr_SelectedValueChangedCB;
        }


        /// <summary>
        /// callback for a select-param ctrl: check, if the selected item is valid
        /// </summary>
        /// <param name="paramCtrl"></param>
        private void FPnr_SelectedValueChangedCB(SelectParamCtrl paramCtrl)
        {
            IParameter fPparam = null;
            // The selected entry may be the empty item or a placeholder, both with a null Content.
            ComboBoxItem<IParameter> selItem = paramCtrl.EditCtrl.SelectedItem as ComboBoxItem<IParameter>;
            if (selItem != null)
            {
                fPparam = selItem.Content;
            }

            var param = m_configService.GetParameterById(paramCtrl.Id);
            if (param != null)
            {
                // An inactive parameter is never written from the combo box.
                if (param.Active)
                {
                    long ln = 0;
                    if (fPparam != null)
                    {
                        // Store the instance index of the chosen source's path at ParameterFR
                        // scope, not its position in the list.
                        param.Data.GetLookup().LookFor<Telnelin.Parameter.LongData>().Value =
                            fPparam.ID.Path.GetInstance(m_parameterAccessProfile.ParameterFR);
                    }
                    else if (long.TryParse(selItem.DisplayMember, out ln))
                    {
                        param.Data.GetLookup().LookFor<Telnelin.Parameter.LongData>().Value = ln;
                    }
                    else
                    {
                        param.Data.GetLookup().LookFor<Telnelin.Parameter.LongData>().Value = 0;
                    }
                }
            }
            
        }


        /// <summary>
        /// set all File Pointer items in comboboxes
        /// </summary>
        private void SetAllFPnr()
        {
            // Both combo boxes get their sources from m_selectFPnr1's id, so both FPnr parameters
            // are taken to sit under the same parent bank. The list is a deferred query: each
            // enumeration reads the current parameter values again and builds new items.
            var items = GetAllSourceSignals(m_selectFPnr1.Id);
            SetFPnr(m_selectFPnr1, items);
            SetFPnr(m_selectFPnr2, items);
        }

        /// <summary>
        /// set the File Pointer items in a combobox: all available source signals and
        /// the value (FPnr) of the parameter given by the FPnr combo box (-> BindControl method)
        /// </summary>
        private void SetFPnr(SelectParamCtrl paramCtrl, IEnumerable<ComboBoxItem<IParameter>> allFPSignals)
        {
            // Clear the invalid flag before rebuilding. It is set again below only if the stored
            // value points at an inactive or unknown source.
            paramCtrl.ParamStatus.InvalidModified = false;
            paramCtrl.EditCtrl.Items.Clear();
            paramCtrl.EditCtrl.SelectedItem = null;
            var emptyItem = 
                new ComboBoxItem<IParameter>(null, 
                    Ixmerix.UIControlLibrary.Properties.Resources.ResourceManager.GetString("EmptyItem", m_cultureSwitcher.Language));
            // The empty item always comes first. It is the fallback selection when the parameter
            // is inactive, the value is 0 or nothing else got selected.
            paramCtrl.EditCtrl.Items.Add(emptyItem);

            var param = m_configService.GetParameterById(paramCtrl.Id);
            // Without sources or an active parameter, the box offers only the empty item.
            if (allFPSignals == null || param == null || !param.Active)
            {
                paramCtrl.EditCtrl.SelectedItem = emptyItem;
                return;
            }
            //only use signals with value = "active"
            var activeFPSignals = allFPSignals.Where(cmbItem => cmbItem.Content.Data.StringValue.Equals("active"));
            if (activeFPSignals != null)
            {
                paramCtrl.EditCtrl.Items.AddRange(activeFPSignals.ToArray());
            }
            // A plain number: a source's instance index, 0 for none, or a number that matches no
            // source.
            var fPNr = param.Data.GetLookup().LookFor<LongData>().Value;
            ComboBoxItem<IParameter> selItem = null;
            // A stored value of 0 means no source is chosen, so the empty item stays selected.
            if (fPNr != 0)
            {
                // Search all sources, not only active ones, so a stored inactive source can still
                // be shown by its name.
                selItem = allFPSignals.Where(
                    cmbItem => cmbItem.Content.ID.Path.GetInstance(m_parameterAccessProfile.ParameterFR) == fPNr)
                    .FirstOrDefault();
                if (selItem == null)
                {
                    // A stored number with no matching source becomes a placeholder with no
                    // parameter, labelled with the number (e.g. 48 -> "48").
                    // FPnr_SelectedValueChangedCB parses that label back.
                    selItem = new ComboBoxItem<IParameter>(null, fPNr.ToString());
                }
                // Such an entry is not in the active list yet. Add it so it can be selected, and
                // flag it invalid.
                if (selItem.Content == null || !selItem.Content.Data.StringValue.Equals("active"))
                {
                    paramCtrl.EditCtrl.Items.Add(selItem);
                    SetSelectedFPNrInvalid(paramCtrl, selItem.DisplayMember);
                }
                paramCtrl.EditCtrl.SelectedItem = selItem;
            }
            if (paramCtrl.EditCtrl.SelectedItem == null)
            {
                paramCtrl.EditCtrl.SelectedItem = emptyItem;
            }
        }

        /// <summary>
        /// a selected FPnr item (from its parameter value) is NOT "active" -> set invalid modified status
        /// </summary>
        /// <param name="paramCtrl"></param>
        /// <param name="fieldName"></param>
        private void SetSelectedFPNrInvalid(SelectParamCtrl paramCtrl, string fieldName)
        {
            string msgErrorNodId = string.Format(Telnelin.RS6045.Properties.Resources.ResourceManager.GetString("MsgSignalFPActivationInvalid", m_cultureSwitcher.Language),
                                                 fieldName);
            paramCtrl.ParamStatus.SetInvalidModified(msgErrorNodId, m_cultureSwitcher.Language);
        }

        /// <summary>
        /// Path without the last 4 path segments
        /// (for source signals located using file pointers: file pointers and configuration controllers)
        /// </summary>
        /// <param name="idFPnr">last 4 path segments are not used</param>
        /// <returns></returns>
        private Path GetParentBankPath(string idFPnr)
        {
            Path parentPath = null;
            Path path = null;
            PathTool.ConvertPath(idFPnr, out path);
            if (path != null)
            {
                // Strips the last four segments. If the id cannot be converted, null is returned,
                // and the source list ends up null too.
                parentPath = path.GetParentPath().GetParentPath().GetParentPath().GetParentPath();
            }
            return parentPath;
        }

        /// <summary>
        /// Parameter set that contains the PreFldSet[i] (see Configuration File Structure.doc: file pointers and configuration controllers)
        /// </summary>
        private IParameterSet GetParentBankSet(string idFPnr)
        {
            IParameterSet parentSet = null;
            Path parentPath = GetParentBankPath(idFPnr);
            if (parentPath != null)
            {
                parentSet = m_configService.ParamContainer.GetParameterSet(parentPath.ToString());
            }
            return parentSet;
        }

        /// <summary>
        /// All PreFldSrc[1][***] parameters that have "PreFldMod"
        /// </summary>
        private IEnumerable<ComboBoxItem<IParameter>> GetAllSourceSignals(string idFPnr)
        {
            // Stays null when the parent set or its child sets cannot be resolved. SetFPnr then
            // shows only the empty item.
            IEnumerable<ComboBoxItem<IParameter>> items = null;
            var parentSet = GetParentBankSet(idFPnr);
            if (parentSet != null && parentSet.ParameterSets != null)
            {
                // Keep the child sets at ParameterFR scope. Take their parameters whose item is
                // ParameterFRMod, labelled with the parameter name.
                items = parentSet.ParameterSets
                        .Where(set => set.ID.Path.Last().Scope.Equals(m_parameterAccessProfile.ParameterFR))
                        .SelectMany(set => set.Parameters, (set, fPParam) => new { set, fPParam })
                        .Where(b => b.fPParam.ID.Item.Equals(m_parameterAccessProfile.ParameterFRMod))
                        .Select(b => new ComboBoxItem<IParameter>(b.fPParam, b.fPParam.Name));
            }
            return items;
        }

        /// <summary>
        /// check a protective and warning fields angle sequence: stop must not be less than start
        /// </summary>
        private void CheckAngleSequenz(NumericParamCtrl numStartCtrl, NumericParamCtrl numStopCtrl)
        {
            // Both values are read from the config service, not from the edit controls.
            long start = m_configService.GetValueById<LongData>(numStartCtrl.Id).Value;
            long stop = m_configService.GetValueById<LongData>(numStopCtrl.Id).Value;
            // Equal start and stop are accepted. E.g. start 90 and stop 45 flags both controls
            // with the same message, while 90/90 clears both.
            if (stop < start)
            {
                string msgInvalidSequence =
                string.Format(Telnelin.RS6045.Properties.Resources.ResourceManager.GetString("MsgInvalidSequence",
                                                                                            m_cultureSwitcher.Language),
                                                                                            numStartCtrl.ParamNameCtrl.Text,
                                                                                            numStopCtrl.ParamNameCtrl.Text);
                numStartCtrl.ParamStatus.SetInvalidModified(msgInvalidSequence, m_cultureSwitcher.Language);
                numStopCtrl.ParamStatus.SetInvalidModified(msgInvalidSequence, m_cultureSwitcher.Language);
            }
            else
            {
                // Both sides are cleared together, so correcting either value removes the message
                // from the pair.
                numStartCtrl.ParamStatus.InvalidModified = false;
                numStopCtrl.ParamStatus.InvalidModified = false;
            }
        }

        /// <summary>
        /// check if a narrowed down file pointer parameter (with value > 0) is selected, and if so, 
        /// check if the narrowed down FP is "active" (e.g.  8->007680, not e.g. 48->012096): if not, set invalid modified
        /// </summary>
        private void CheckSelectedFPnr(SelectParamCtrl paramCtrl, IParameter param)
        {
            var fPNr = param.Data.GetLookup().LookFor<LongData>().Value;
            // Zero or negative means no source is selected, which is never flagged.
            if (fPNr <= 0)
            {
                paramCtrl.ParamStatus.InvalidModified = false;
                return;
            }

            //e.g. PreFldPar[1]\PreFldBank[12]\PreFldSet[3]
            var parentSetPath = param.ID.Path.GetParentPath().GetParentPath().GetParentPath();
            
            //the FP nr param that is used for narrowing down: .\PreFldBank[8]\PreFldSet[1]\PreFldSrc[1]\MeasRes\MeasResFPnr[1]\FieldActiveMod
            var parentBankActiveFP =
                PathTool.JoinPath(m_configService.CreateRawPath(parentSetPath.ToString(), m_parameterAccessProfile.ParameterFR, fPNr),
                                  m_parameterAccessProfile.ParameterFRMod);
            var paramNarrowOutFPStatus = m_configService.GetParameterById(parentBankActiveFP);
            // Invalid if the target parameter is missing, inactive or not "active". When it is
            // missing, the message falls back to the raw number.
            if (paramNarrowOutFPStatus == null || !paramNarrowOutFPStatus.Active ||
                !paramNarrowOutFPStatus.Data.StringValue.Equals("active"))
            {
                SetSelectedFPNrInvalid(paramCtrl, paramNarrowOutFPStatus != null ? paramNarrowOutFPStatus.Name : fPNr.ToString());
            }
            else
            {
                paramCtrl.ParamStatus.InvalidModified = false;
            }
        }

        #endregion

        #region public methods

        /// <summary>
        /// update values: file pointers (combo boxes) and limits (numeric up/down)
        /// </summary>
        public void UpdateValues()
        {
            // Rebuild the combo boxes first, then load each start/stop pair and check its order.
            SetAllFPnr();
            
            
            m_configService.EditCtrlSetValue(m_numProtSig1Start);
            m_configService.EditCtrlSetValue(m_numProtSig1Stop);
            CheckAngleSequenz(m_numProtSig1Start, m_numProtSig1Stop);
            m_configService.EditCtrlSetValue(m_numProtSig2Start);
            m_configService.EditCtrlSetValue(m_numProtSig2Stop);
            CheckAngleSequenz(m_numProtSig2Start, m_numProtSig2Stop);

            m_configService.EditCtrlSetValue(m_numWarnSig1Start);
            m_configService.EditCtrlSetValue(m_numWarnSig1Stop);
            CheckAngleSequenz(m_numWarnSig1Start, m_numWarnSig1Stop);
            m_configService.EditCtrlSetValue(m_numWarnSig2Start);
            m_configService.EditCtrlSetValue(m_numWarnSig2Stop);
            CheckAngleSequenz(m_numWarnSig2Start, m_numWarnSig2Stop);
        }

        #endregion

        #region event handlers

        /// <summary>
        /// assume any value has been modified -> mark control to be modified =>
        /// an edit control might overwrite this assumption which is okay
        /// </summary>
        private void Parameter_ValueChanged(IParameter parameter)
        {
            if (parameter == null)
            {
                return;
            }

            // Match the changed parameter to a control by raw path. Each angle branch rechecks
            // only its own start/stop pair.
            if (parameter.ID.RawPath.Equals(m_selectFPnr1.Id))
            {
                m_selectFPnr1.ParamStatus.Modified = true;
                // Rebuild only while flagged, so a placeholder or inactive entry is dropped. The
                // check below then flags the new value again if it is still invalid.
                if (m_selectFPnr1.ParamStatus.InvalidModified)
                {
                    var items = GetAllSourceSignals(m_selectFPnr1.Id);
                    SetFPnr(m_selectFPnr1, items);
                }
                CheckSelectedFPnr(m_selectFPnr1, parameter);
            }
            else if (parameter.ID.RawPath.Equals(m_selectFPnr2.Id))
            {
                m_selectFPnr2.ParamStatus.Modified = true;
                if (m_selectFPnr2.ParamStatus.InvalidModified)
                {
                    var items = GetAllSourceSignals(m_selectFPnr2.Id);
                    SetFPnr(m_selectFPnr2, items);
                }
                CheckSelectedFPnr(m_selectFPnr2, parameter);
            }
            else if (parameter.ID.RawPath.Equals(m_numProtSig1Start.Id))
            {
                m_numProtSig1Start.ParamStatus.Modified = true;
                CheckAngleSequenz(m_numProtSig1Start, m_numProtSig1Stop);
            }
            else if (parameter.ID.RawPath.Equals(m_numProtSig1Stop.Id))
            {
                m_numProtSig1Stop.ParamStatus.Modified = true;
                CheckAngleSequenz(m_numProtSig1Start, m_numProtSig1Stop);
            }
            else if (parameter.ID.RawPath.Equals(m_numProtSig2Start.Id))
            {
                m_numProtSig2Start.ParamStatus.Modified = true;
                CheckAngleSequenz(m_numProtSig2Start, m_numProtSig2Stop);
            }
            else if (parameter.ID.RawPath.Equals(m_numProtSig2Stop.Id))
            {
                m_numProtSig2Stop.ParamStatus.Modified = true;
                CheckAngleSequenz(m_numProtSig2Start, m_numProtSig2Stop);
            }
            else if (parameter.ID.RawPath.Equals(m_numWarnSig1Start.Id))
            {
                m_numWarnSig1Start.ParamStatus.Modified = true;
                CheckAngleSequenz(m_numWarnSig1Start, m_numWarnSig1Stop);
            }
            else if (parameter.ID.RawPath.Equals(m_numWarnSig1Stop.Id))
            {
                m_numWarnSig1Stop.ParamStatus.Modified = true;
                CheckAngleSequenz(m_numWarnSig1Start, m_numWarnSig1Stop);
            }
            else if (parameter.ID.RawPath.Equals(m_numWarnSig2Start.Id))
            {
                m_numWarnSig2Start.ParamStatus.Modified = true;
                CheckAngleSequenz(m_numWarnSig2Start, m_numWarnSig2Stop);
            }
            else if (parameter.ID.RawPath.Equals(m_numWarnSig2Stop.Id))
            {
                m_numWarnSig2Stop.ParamStatus.Modified = true;
                CheckAngleSequenz(m_numWarnSig2Start, m_numWarnSig2Stop);
            }
        }

        /// <summary>
        /// Update values of the selection fields, when the user selects the corresponding types
        /// of configuration.
        /// Hide OnlineControl ActionArea => Pre-Field FeaturePack GUI has no online behaviour,
        /// new sensor configuration data has to be send (OnlineControl->save/ApplyCtrl) manually
        /// </summary>
        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            if (Parent != null)
            {
                if (m_parentAppPanel != null)
                {
                    m_parentAppPanel.ActionArea.Hide();
                }

                // Load values first, then clear the modified marks. Loading an unchanged
                // configuration must not show as edited.
                UpdateValues();
                ResetAllValidModifiedStates();
                // Subscribe only while attached to a parent. Detaching unsubscribes both handlers,
                // so a removed panel stops reacting to changes and saves.
                m_eventClient.Config_ParameterValueChanged += Parameter_ValueChanged;
                m_eventClient.OnAfterSave += ResetAllValidModifiedStates;
            }
            else
            {
                m_eventClient.Config_ParameterValueChanged -= Parameter_ValueChanged;
                m_eventClient.OnAfterSave -= ResetAllValidModifiedStates;
            }
        }

        /// <summary>
        /// compare the configuration with the current sensor 
        /// =>(can't reset all modified params(with  e.g. m_configService.ResetDirtyState()), 
        /// because the parameter value changed message was received before this message)
        /// </summary>
        private void ResetAllValidModifiedStates()
        {
            // Only when the configuration is no longer dirty, e.g. after a save. Invalid flags are
            // left as they are.
            if (!m_configService.IsDirty)
            {
                //set param valid/modified state to false
                m_selectFPnr1.ParamStatus.Modified = false;
                m_selectFPnr2.ParamStatus.Modified = false;
                m_numProtSig1Start.ParamStatus.Modified = false;
                m_numProtSig1Stop.ParamStatus.Modified = false;
                m_numProtSig2Start.ParamStatus.Modified = false;
                m_numProtSig2Stop.ParamStatus.Modified = false;

                m_numWarnSig1Start.ParamStatus.Modified = false;
                m_numWarnSig1Stop.ParamStatus.Modified = false;
                m_numWarnSig2Start.ParamStatus.Modified = false;
                m_numWarnSig2Stop.ParamStatus.Modified = false;
            }
        }
        #endregion
    }
}
