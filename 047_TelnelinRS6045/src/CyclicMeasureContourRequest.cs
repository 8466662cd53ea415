/*
 * Polls the device for its measurement contour and, if enabled, for the field pair it is currently
 * monitoring, and passes both to a field editor. Each RequestDynamicData call sends a
 * TeleMeaStd1Req. Its beam range comes from the editor's contour window, or from the whole beam
 * table when ForceFullRange is set. OnTeleMeaStd1Res maps the reply into DispMeaVal entries for
 * the selected protection set and raises the events. A request flag and a stored
 * monitored-field-pair counter decide when TeleMonitoredFieldpairReq is sent; connection, parent
 * and protection-set changes and failed replies reset that state so the field pair is fetched
 * again.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Telnelin.RS6045.Telegrams;
using Alrotra.RS.Common;
using Alrotra.Telegrams.RS.Base;

namespace Telnelin.RS6045
{
    public class CyclicMeasureContourRequest : CyclicDataUpdate
    {
        private FieldEditor.IRS6045Editor m_sFEditor;
        /// <summary>
        /// Stays null until SelectedProtSet is assigned; while null, the violation flags in the
        /// contour keep their defaults and the field-pair counter check reads set B.
        /// </summary>
        private TeleMeasurementDefs.eProtSetIdent? m_selectedProtSet = null;

        /// <summary>
        /// Fixed at construction; when false, no field-pair request is ever sent and the counter
        /// check in OnTeleMeaStd1Res is skipped.
        /// </summary>
        private bool m_displayMonitoredFieldPair = false;

        private Instance.IoConform m_ioConform = new Instance.IoConform();
        /// <summary>
        /// ushort.MaxValue marks "no field-pair reply yet", so the next measurement reply whose
        /// counter differs from it sets the request flag again.
        /// </summary>
        private ushort m_monitoredFpCount = ushort.MaxValue;
        /// <summary>
        /// Starts true so that the first cycle with field-pair display enabled fetches the
        /// monitored field pair.
        /// </summary>
        private bool m_requestMonitoredFieldPair = true;

        public CyclicMeasureContourRequest(Services.Lookup lookup, FieldEditor.IRS6045Editor sFEditor, bool displayMonitoredFieldPair)
            :
            base(lookup, 100)
        {
            // The editor supplies the beam table and contour window for requests and receives both
            // the contour and the monitored field record.
            m_sFEditor = sFEditor;

            m_displayMonitoredFieldPair = displayMonitoredFieldPair;

            // The logger is only created when a log service is available, which is why every
            // logging call below checks m_logger for null.
            if (m_logService != null)
            {
                m_logger = m_logService.GetLogger(GetType().Name);
            }
        }

        #region delegates
        /// <summary>
        /// MeasureContourReceived fires only for replies that carry measurement values;
        /// DisplayInfoData fires for every reply that deserialized, even one without values.
        /// </summary>
        public event Action<FieldEditor.DispMeaVal[]> MeasureContourReceived;
        public event Action<Telegrams.TeleMeaStd1Res> DisplayInfoData;
        #endregion

        #region properties

        public TeleMeasurementDefs.eProtSetIdent SelectedProtSet
        {
            set
            {
                // Changing the set invalidates the stored counter, so the next cycle requests the
                // field pair for the new set.
                m_selectedProtSet = value;

                ResetMonitoredFieldPair();
            }
        }

        /// <summary>
        /// Evaluation contour of measurement inside and outside the monitoring fields.
        /// </summary>
        /// <value>true if the full measured data is requested, or false for restricted measured data only.</value>
        public bool ForceFullRange { get; set; }
        #endregion

        #region overrides

        protected override void OnConnectionStateChanged(Telnelin.TransactionService.ConnectionStateChangedEventArgs e)
        {
            if (e.Connected)
            {
                // A fresh connection can report any counter, so the stored one is dropped before
                // the base handler runs.
                ResetMonitoredFieldPair();
            }

            base.OnConnectionStateChanged(e);
        }


        public override void OnParentChanged(object sender, EventArgs e)
        {
            // Only reset while connected; the connect handler above resets anyway once a
            // connection comes up.
            if (Connected)
                ResetMonitoredFieldPair();

            base.OnParentChanged(sender, e);
        }

        protected override void RequestDynamicData()
        {
            try
            {
                // The same 3000 timeout is passed to both transactions of a cycle.
                int timeout = 3000;

                if (m_transService != null && m_transService.Connected)
                {
                    RequestMeasStd1Data(timeout);

                    // The measurement request goes first, so the field pair is requested only
                    // after a reply has had the chance to set the flag.
                    if (m_requestMonitoredFieldPair && m_displayMonitoredFieldPair)
                    {
                        // Cleared before sending so the field pair is fetched once; only a reset
                        // or a counter change in a later measurement reply sets it again.
                        m_requestMonitoredFieldPair = false;

                        // With field-pair display enabled, SelectedProtSet must already be
                        // assigned; otherwise .Value throws and the exception is logged below.
                        RequestMonitoredFieldPair(m_selectedProtSet.Value, timeout);
                    }
                }
            }
            catch (Exception e)
            {
                if (m_logger != null)
                    m_logger.Error("RequestDynamicData: Dynamic data failed.", e);
            }
        }

        #endregion

        #region request / response

        private void RequestMeasStd1Data(int timeout)
        {
            ushort startIdx = 0;
            // Full range covers every entry of the editor's beam table at resolution 1.
            ushort stopIdx = (ushort)(m_sFEditor.BeamLayer.BeamAngles.Length - 1);  // Gets the number of beams from the device dependent max. beam index
            ushort resolution = 1;

            if (!ForceFullRange)
            {
                startIdx = m_sFEditor.MeasureContour.StartIndex;
                stopIdx = m_sFEditor.MeasureContour.StopIndex;
                // Resolution follows the width of the contour window. For example, start 100 and
                // stop 1100 give a span of 1000 and resolution 4.
                resolution = CalcResolution(startIdx, stopIdx);

                // Widens and aligns the window to the resolution before it is put into the
                // request.
                RasterStartStopIdx(resolution, ref startIdx, ref stopIdx);
            }

            TransactionHelper.SyncTransact(m_transService,
                                           new TeleMeaStd1Req(startIdx, stopIdx, resolution),
                                           new Telnelin.TransactionService.TransactionCB(this.OnTeleMeaStd1Res),
                                           m_lookup,
                                           timeout);
        }

        protected virtual void OnTeleMeaStd1Res(Telnelin.TransactionService.ITransactionCommand command)
        {
            try
            {
                if (command.Exception == null)
                {
                    TeleMeaStd1Res res = new TeleMeaStd1Res();
                    res.Deserialize(command.RecvData);

                    if (res.Content.MeaValues != null)
                    {
                        // One display entry is created per returned value, keeping the device's
                        // beam index, so a reduced resolution gives fewer entries than beams.
                        FieldEditor.DispMeaVal[] meaValArray = new FieldEditor.DispMeaVal[res.Content.MeaValues.Length];

                        for (int i = 0; i < res.Content.MeaValues.Length; i++)
                        {
                            meaValArray[i].Index = res.Content.MeaValues[i].Index;

                            meaValArray[i].Distance = res.Content.MeaValues[i].Distance;

                            meaValArray[i].ReflectorMark = res.Content.MeaValues[i].IsReflectorMarkIdent;

                            // Every protection-set value other than PROTSET_A takes the set B
                            // flags.
                            if(m_selectedProtSet != null)
                            {
                                meaValArray[i].PfViolated = (m_selectedProtSet == TeleMeasurementDefs.eProtSetIdent.PROTSET_A ? 
                                                            res.Content.MeaValues[i].IsProtSetAPfViolated : 
                                                            res.Content.MeaValues[i].IsProtSetBPfViolated);

                                meaValArray[i].WfViolated = (m_selectedProtSet == TeleMeasurementDefs.eProtSetIdent.PROTSET_A ?
                                                            res.Content.MeaValues[i].IsProtSetAWfViolated :
                                                            res.Content.MeaValues[i].IsProtSetBWfViolated);

                                meaValArray[i].PfRefConViolated = (m_selectedProtSet == TeleMeasurementDefs.eProtSetIdent.PROTSET_A ?
                                                                  res.Content.MeaValues[i].IsProtSetAPfRefConViolated :
                                                                  res.Content.MeaValues[i].IsProtSetBPfRefConViolated);

                                meaValArray[i].WfRefConViolated = (m_selectedProtSet == TeleMeasurementDefs.eProtSetIdent.PROTSET_A ?
                                                                  res.Content.MeaValues[i].IsProtSetAWfRefConViolated :
                                                                  res.Content.MeaValues[i].IsProtSetBWfRefConViolated);
                            }
                        }

                        // The editor's contour is replaced before the event fires, so handlers
                        // already see the new values there.
                        m_sFEditor.MeasureContour.DispMeaValues = meaValArray;

                        MeasureContourReceived?.Invoke(meaValArray);
                    }

                    DisplayInfoData?.Invoke(res);

                    if (m_displayMonitoredFieldPair)
                    {
                        // The counter is compared with the one stored from the last field-pair
                        // reply; any difference, including against the MaxValue start value, sets
                        // the flag so the next cycle fetches the field pair again.
                        var fpCount = m_selectedProtSet == TeleMeasurementDefs.eProtSetIdent.PROTSET_A ? res.Content.GetProtSetAMonitoredFpCounter : res.Content.GetProtSetBMonitoredFpCounter;
                        if (fpCount != m_monitoredFpCount) // fieldpair was switched
                        {
                            m_requestMonitoredFieldPair = true;
                        }
                    }                 
                }
                else
                {
                    // A failed transaction clears the display and forces the field pair to be
                    // fetched again on the next cycle.
                    CallResetDisplay();
                    ResetMonitoredFieldPair();
                }
            }
            catch (Exception e)
            {
                CallResetDisplay();
                ResetMonitoredFieldPair();

                if (m_logger != null)
                    m_logger.Error("OnTeleMeaStd1Res: Response failed.", e);
            }
        }


        /// <summary>
        /// Marks the monitored field pair as unknown and due for a request; shared by connect,
        /// parent change, protection-set change and every error path.
        /// </summary>
        private void ResetMonitoredFieldPair()
        {
            m_monitoredFpCount = ushort.MaxValue;
            m_requestMonitoredFieldPair = true;
        }

        /// <summary>
        /// Request the absolute field beams which are switched active in monitoring field pair for the protSet
        /// </summary>
        public void RequestMonitoredFieldPair(TeleMeasurementDefs.eProtSetIdent protSet, int timeout)
        {
            // Always asks for the whole beam range, 0 to BEAM_INDEX_MAX at resolution 1, whichever
            // contour window is in use.
            TransactionHelper.SyncTransact(m_transService,
                                           new TeleMonitoredFieldpairReq(protSet, 0, TeleMeasurementDefs.BEAM_INDEX_MAX, 1),
                                           new Telnelin.TransactionService.TransactionCB(this.OnRequestMonitoredFieldPairRes),
                                           m_lookup,
                                           timeout);
        }

        private void OnRequestMonitoredFieldPairRes(Telnelin.TransactionService.ITransactionCommand command)
        {
            try
            {
                if (command.Exception == null)
                {
                    TeleMonitoredFieldpairRes res = new TeleMonitoredFieldpairRes();

                    res.Deserialize(command.RecvData);

                    // Stored before the values are checked, so a reply without values still stops
                    // further requests until the counter changes.
                    m_monitoredFpCount = res.Content.GetMonitoredFpCounter;

                    if (res.Content.FpValues != null && m_sFEditor != null)
                    {
                        // The number of protective and warning fields comes from the field access
                        // profile's pattern for set A, and one beam array is built per field.
                        int protSetA_pf_count = m_fieldAccessProfile.FieldPattern[Telnelin.FieldEditor.eFieldType.PF_PROTSET_A];
                        int protSetA_wf_count = m_fieldAccessProfile.FieldPattern[Telnelin.FieldEditor.eFieldType.WF_PROTSET_A];

                        Dictionary<Telnelin.FieldEditor.eFieldType, FieldEditor.FieldBeams[]> fpValues = new Dictionary<Telnelin.FieldEditor.eFieldType, FieldEditor.FieldBeams[]>();

                        FieldEditor.FieldBeams[] wfFieldBeams = new FieldEditor.FieldBeams[protSetA_wf_count];
                        FieldEditor.FieldBeams[] pfFieldBeams = new FieldEditor.FieldBeams[protSetA_pf_count];

                        wfFieldBeams = FillArrayWithInstances(wfFieldBeams);
                        pfFieldBeams = FillArrayWithInstances(pfFieldBeams);

                        for (int i = 0; i < res.Content.FpValues.Length; ++i)
                        {
                            var value = res.Content.FpValues[i];

                            // A beam index is used only if it lies inside every field array; one
                            // shorter array is enough to drop the value for all fields.
                            bool isSafetyBeam = true;
                            foreach (var field in wfFieldBeams)
                            {
                                if (value.Index >= field.Length) isSafetyBeam = false;
                            }
                            foreach (var field in pfFieldBeams)
                            {
                                if (value.Index >= field.Length) isSafetyBeam = false;
                            }

                            // With no field arrays at all, isSafetyBeam stays true but the loops
                            // below have nothing to write to.
                            if (value.Index >= 0 && isSafetyBeam)
                            {
                                foreach (var field in wfFieldBeams)
                                {
                                    // Each warning field receives the same radius at this index,
                                    // and the beam is marked when the value is flagged as a
                                    // reference contour.
                                    field[value.Index].Radius = value.DistWf;
                                    if (value.IsWfRefCon == true)
                                    {
                                        field[value.Index].SetState(FieldEditor.BeamStates.MARKED, true);
                                    }
                                }

                                foreach (var field in pfFieldBeams)
                                {
                                    field[value.Index].Radius = value.DistPf;
                                    if (value.IsPfRefCon == true)
                                    {
                                        field[value.Index].SetState(FieldEditor.BeamStates.MARKED, true);
                                    }
                                }

                            }
                        }

                        UInt16 encBank = res.Content.GetBank;
                        UInt16 encFp1 = res.Content.GetFp1;

                        // The display name comes from the encoded bank and first field pair
                        // number.
                        var displayName = m_ioConform.GetDisplayName(String.Empty, encBank.ToString(), encFp1);
                        UInt16 encProtSet = (ushort)res.Content.ProtSet;

                        // The ProtSet text is the single character whose code is the encoded set
                        // value; bank and number are cut to a byte.
                        FieldEditor.IFieldRecordIdent ident = new FieldEditor.FieldRecordIdentBase(new Dictionary<string, FieldEditor.Fragment>
                                                                                                    {
                                                                                                        {"ProtSet", new FieldEditor.Fragment("ProtSet", encProtSet, ((char)encProtSet).ToString())},
                                                                                                        {"Bank", new FieldEditor.Fragment("Bank", (byte)encBank, string.Empty)},
                                                                                                        {"Number", new FieldEditor.Fragment("Number", (byte)encFp1, displayName)},
                                                                                                    });

                        // Both arrays go under the set A field types, whatever res.Content.ProtSet
                        // holds.
                        fpValues.Add(Telnelin.FieldEditor.eFieldType.WF_PROTSET_A, wfFieldBeams);
                        fpValues.Add(Telnelin.FieldEditor.eFieldType.PF_PROTSET_A, pfFieldBeams);

                        m_sFEditor.DisplayMonitoredFieldRecord(ident, fpValues, res.Content.IsWfAsPf);
                    }
                }
            }
            catch (Exception e)
            {
                // Any failure while building the record clears the display and forces the field
                // pair to be fetched again.
                CallResetDisplay();
                ResetMonitoredFieldPair();

                if (m_logger != null)
                    m_logger.Error("OnTeleMonitoredFieldRecordRes: Response failed.", e);
            }
        }

        /// <summary>
        /// Fills the given array in place and returns it; each FieldBeams is built from the current
        /// field access profile.
        /// </summary>
        private FieldEditor.FieldBeams[] FillArrayWithInstances(FieldEditor.FieldBeams[] array)
        {
            for (int i = 0; i < array.Length; i++)
            {
                array[i] = new FieldEditor.FieldBeams(m_fieldAccessProfile);
            }

            return array;
        }


        #endregion

        #region calc raster resolution

        /// <summary>
        /// Calculate resolution from the index range.
        /// </summary>
        private ushort CalcResolution(ushort startIdx, ushort stopIdx)
        {
            // A window with stop not above start keeps resolution 1.
            ushort resolution = 1;

            if (stopIdx > startIdx)
            {
                // Spans of 1800 or more use every eighth beam and spans of 900 to 1799 use every
                // fourth. For example, a span of 1799 gives 4.
                if ((stopIdx - startIdx) >= 1800)
                {
                    resolution = 8;
                }
                else if ((stopIdx - startIdx) >= 900)
                {
                    resolution = 4;
                }
            }

            return resolution;
        }

        private void RasterStartStopIdx(ushort resolution, ref ushort startIdx, ref ushort stopIdx)
        {
            // The window grows by one beam on each side within 0 and BEAM_INDEX_MAX.
            if (startIdx > 0)
            {
                startIdx--;
            }

            if (stopIdx < TeleMeasurementDefs.BEAM_INDEX_MAX)
            {
                stopIdx++;
            }

            ushort i = 0;

            // Finds the smallest step count that reaches the widened stop. For example, start 99,
            // stop 1101 and resolution 4 give i = 251 and stop 1103.
            while ((startIdx + (resolution * i)) < stopIdx)
            {
                ++i;
            }

            stopIdx = (ushort)(startIdx + (i * resolution));

            // The aligned stop can pass the last beam index and is then clamped to it, so the last
            // step may be shorter than the resolution.
            if (stopIdx > TeleMeasurementDefs.BEAM_INDEX_MAX)
            {
                stopIdx = TeleMeasurementDefs.BEAM_INDEX_MAX;
            }
        }

        #endregion
    }
}
