using Telnelin.FieldEditor;
using Telnelin.I18N;
using Telnelin.RS6045.FieldEditor;
// The file sees 075's and 087's eFieldType; the field pattern and the monitored record are keyed by 075's (as in 047).
using eFieldType = Telnelin.FieldEditor.eFieldType;
using Telnelin.Services;
using Telnelin.TransactionService;
using Alrotra.RS.Common;
using Alrotra.Telegrams.RS.Base;
using Alrotra.Telegrams.RS.Pluto;
using System;
using System.Collections.Generic;

namespace Alrotra.Pluto
{
    /// <summary>
    /// Cyclic server request of dynamic data. Controls the displaying of the measure contour.
    /// </summary>
    public class CyclicMeasureContourRequest : CyclicDataUpdate
    {
        private IRS6045Editor m_sFEditor;
        private bool m_displayMonitoredFieldPair;

        /// <summary>
        /// Occurs when the measure contour is received.
        /// </summary>
        public event Action<DispMeaVal[]> MeasureContourReceived;
        /// <summary>
        /// Occurs when the info data is displayed.
        /// </summary>
        public event Action<TeleOperatingParameterRes> DisplayInfoData;

        /// <summary>
        /// Gets or sets a value indicating whether the measure contour covers all beams.
        /// </summary>
        public bool ForceFullRange { get; set; }

        /// <summary>
        /// Byte.MaxValue is the sentinel for "no counter seen yet". The first MeasStd1 reply then
        /// differs from it and triggers a field record request, unless the device itself reports
        /// that value.
        /// </summary>
        private byte m_monitoredFpCount = Byte.MaxValue;
        /// <summary>
        /// Set whenever the monitored field pair must be fetched again. It is cleared before the
        /// request is sent, so a failed request does not repeat every cycle until a reset sets it
        /// again.
        /// </summary>
        private bool m_requestMonitoredFieldRecord = true;

        /// <summary>
        /// Creates a new instance of the <see cref="CyclicMeasureContourRequest"/> class.
        /// </summary>
        /// <param name="lookup">RD file access.</param>
        /// <param name="sFEditor">Field editor.</param>
        public CyclicMeasureContourRequest(Lookup lookup, IRS6045Editor sFEditor, bool displayMonitoredFieldPair)
            : base(lookup, 150)
        {
            m_sFEditor = sFEditor;
            m_displayMonitoredFieldPair = displayMonitoredFieldPair;

            if (m_logService != null)
            {
                m_logger = m_logService.GetLogger(this.GetType().Name);
            }
        }

        /// <summary>
        /// Handles a change of the connection state.
        /// </summary>
        protected override void OnConnectionStateChanged(ConnectionStateChangedEventArgs e)
        {
            // After a new connection the device counter must not be trusted against the old cached
            // value, so the field pair is fetched again.
            if (e.Connected)
            {
                ResetMonitoredFieldPair();
            }

            base.OnConnectionStateChanged(e);
        }

        /// <summary>
        /// Handles screen change by the user.
        /// </summary>
        public override void OnParentChanged(object sender, EventArgs e)
        {
            // Switching screens fetches the field pair again so the new screen is populated.
            if (Connected)
            {
                ResetMonitoredFieldPair();
            }

            base.OnParentChanged(sender, e);
        }

        /// <summary>
        /// Starts the sending of the cyclic dynamic data transaction.
        /// </summary>
        protected override void RequestDynamicData()
        {
            try
            {
                const int RESPONSE_TIMEOUT = 2000;

                if (m_transService != null && m_transService.Connected)
                {
                    // The requests run in this order, and each waits synchronously up to the
                    // timeout. The contour reply can therefore set the field record flag that the
                    // next check reads in the same cycle. One whole cycle can take up to three
                    // timeouts.
                    RequestMeasStd1Data(RESPONSE_TIMEOUT);

                    // The field record is fetched at most once per change of the monitored pair
                    // and never when the pair is not displayed. This is because it covers all
                    // beams up to BEAM_INDEX_MAX.
                    if (m_requestMonitoredFieldRecord && m_displayMonitoredFieldPair)
                    {
                        m_requestMonitoredFieldRecord = false;
                        RequestMonitoredFieldRecord(RESPONSE_TIMEOUT);
                    }

                    RequestOperatingParameter(RESPONSE_TIMEOUT);
                }
            }
            catch (Exception ex)
            {
                if (m_logger != null)
                {
                    m_logger.Error("RequestDynamicData: Dynamic data failed.", ex);
                }
            }
        }

        private void RequestMeasStd1Data(int timeout)
        {
            ushort startIdx = 0;
            // In full range mode the request covers every beam of the layer at resolution 1. This
            // assumes the layer has at least one beam, since an empty array would wrap to 65535.
            ushort stopIdx = (ushort)(m_sFEditor.BeamLayer.BeamAngles.Length - 1);
            ushort resolution = 1;
            
            // Otherwise only the part of the contour the editor currently shows is requested,
            // thinned by resolution and aligned to it.
            if (!ForceFullRange)
            {
                startIdx = m_sFEditor.MeasureContour.StartIndex;
                stopIdx = m_sFEditor.MeasureContour.StopIndex;
                resolution = CalcResolution(startIdx, stopIdx);

                RasterStartStopIdx(resolution, ref startIdx, ref stopIdx);
            }
            
            TeleMeaStd1Req request = new TeleMeaStd1Req(startIdx, stopIdx, resolution);
            TransactionHelper.SyncTransact(m_transService, request, OnTeleMeaStd1Res, m_lookup, timeout);
        }

        /// <summary>
        /// Event handler for the MeasStd1 response.
        /// </summary>
        /// <param name="command"></param>
        protected virtual void OnTeleMeaStd1Res(ITransactionCommand command)
        {
            try
            {
                if (command.Exception == null)
                {
                    TeleMeaStd1Res req = new TeleMeaStd1Res();
                    req.Deserialize(command.RecvData);

                    if (req.Content.MeaValues != null)
                    {
                        DispMeaVal[] meaVals = new DispMeaVal[req.Content.MeaValues.Length];

                        for (int i = 0; i < req.Content.MeaValues.Length; i++)
                        {
                            meaVals[i].Index = req.Content.MeaValues[i].Index;
                            meaVals[i].Distance = req.Content.MeaValues[i].Distance;
                            meaVals[i].ReflectorMark = req.Content.MeaValues[i].IsReflectorMarkIdent;
                            meaVals[i].PfViolated = req.Content.MeaValues[i].IsPfViolated;
                            meaVals[i].WfViolated = req.Content.MeaValues[i].IsWf1Violated;
                            meaVals[i].Wf2Violated = req.Content.MeaValues[i].IsWf2Violated;
                            meaVals[i].PfRefConViolated = req.Content.MeaValues[i].IsPfRefConViolated;
                            meaVals[i].WfRefConViolated = req.Content.MeaValues[i].IsWf1RefConViolated;
                            meaVals[i].Wf2RefConViolated = req.Content.MeaValues[i].IsWf2RefConViolated;
                        }

                        // The contour is stored in the editor before subscribers are notified, so
                        // handlers see the updated editor state.
                        m_sFEditor.MeasureContour.DispMeaValues = meaVals;

                        if (MeasureContourReceived != null)
                        {
                            MeasureContourReceived(meaVals);
                        }
                    }

                    // The device counter changes when the monitored field pair changes. Only then
                    // is the field record requested again, on the next cycle.
                    if (m_displayMonitoredFieldPair && req.Content.GetMonitoredFpCounter != m_monitoredFpCount)
                    {
                        m_monitoredFpCount = (byte)req.Content.GetMonitoredFpCounter;
                        m_requestMonitoredFieldRecord = true;
                    }
                }
                else
                {
                    // A failed transaction clears the display and forces the field pair to be
                    // fetched again once replies succeed.
                    CallResetDisplay();
                    ResetMonitoredFieldPair();
                }
            }
            catch (Exception ex)
            {
                CallResetDisplay();
                ResetMonitoredFieldPair();

                if (m_logger != null)
                {
                    m_logger.Error("OnTeleMeaStd1Res: Response failed.", ex);
                }
            }
        }

        private void ResetMonitoredFieldPair()
        {
            m_monitoredFpCount = Byte.MaxValue;
            m_requestMonitoredFieldRecord = true;
        }

        /// <summary>
        /// Transaction for RSOperatingParameter.
        /// </summary>
        /// <param name="timeout">Response timeout.</param>
        public void RequestOperatingParameter(int timeout)
        {
            TeleOperatingParameterReq request = new TeleOperatingParameterReq();
            TransactionHelper.SyncTransact(m_transService, request, OnTeleOperatingParameterRes, m_lookup, timeout);
        }

        /// <summary>
        /// Event handler for the RSOperatingParameter response.
        /// </summary>
        protected virtual void OnTeleOperatingParameterRes(ITransactionCommand command)
        {
            try
            {
                if (command.Exception == null)
                {
                    TeleOperatingParameterRes req = new TeleOperatingParameterRes();
                    req.Deserialize(command.RecvData);

                    if (DisplayInfoData != null)
                    {
                        DisplayInfoData(req);
                    }
                }
                else
                {
                    CallResetDisplay();
                    ResetMonitoredFieldPair();
                }
            }
            catch (Exception ex)
            {
                CallResetDisplay();
                ResetMonitoredFieldPair();

                if (m_logger != null)
                {
                    m_logger.Error("OnTeleOperatingParameterRes: Response failed.", ex);
                }
            }
        }

        /// <summary>
        /// Transaction for MonitoredFieldRecord.
        /// </summary>
        /// <param name="timeout">Response timeout.</param>
        public void RequestMonitoredFieldRecord(int timeout)
        {
            var req = new TeleMonitoredFieldRecordReq(0, TeleMeasurementDefs.BEAM_INDEX_MAX, 1);

            TransactionHelper.SyncTransact(m_transService, req, OnTeleMonitoredFieldRecordRes, m_lookup, timeout);
        }

        /// <summary>
        /// Event handler for the MonitoredFieldRecord response.
        /// </summary>
        /// <param name="command"></param>
        void OnTeleMonitoredFieldRecordRes(ITransactionCommand command)
        {
            try
            {
                if (command.Exception == null)
                {
                    TeleMonitoredFieldRecordRes req = new TeleMonitoredFieldRecordRes();
                    req.Deserialize(command.RecvData);

                    // A reply without field values leaves the editor display unchanged.
                    if (req.Content.FrValues != null && m_sFEditor != null)
                    {
                        int wfBeamsCount = m_fieldAccessProfile.FieldPattern[Telnelin.FieldEditor.eFieldType.Warning];
                        int pfBeamsCount = m_fieldAccessProfile.FieldPattern[Telnelin.FieldEditor.eFieldType.Protection];

                        var fieldBeams = new Dictionary<Telnelin.RS6045.FieldEditor.eFieldType, FieldBeams[]>();

                        FieldBeams[] wfBeamArray = new FieldBeams[wfBeamsCount];
                        FieldBeams[] pfBeamArray = new FieldBeams[pfBeamsCount];

                        wfBeamArray = FillArrayWithInstances(wfBeamArray);
                        pfBeamArray = FillArrayWithInstances(pfBeamArray);

                        for (int i = 0; i < req.Content.FrValues.Length; i++)
                        {
                            TeleMonitoredFieldRecordRes.DataContent.FrVal fr = req.Content.FrValues[i];

                            // A record index is used only if it lies inside every warning and
                            // protective field beam array. This stops one out-of-range value from
                            // throwing and discarding the whole record.
                            bool indexValid = true;

                            foreach (FieldBeams beams in wfBeamArray)
                            {
                                if (fr.Index >= beams.Length)
                                {
                                    indexValid = false;
                                }
                            }
                            foreach (FieldBeams beams in pfBeamArray)
                            {
                                if (fr.Index >= beams.Length)
                                {
                                    indexValid = false;
                                }
                            }

                            if (fr.Index >= 0 && indexValid)
                            {
                                // Only the first two warning fields are filled, from DistWf1 and
                                // DistWf2. Both use the single IsWfRefCon flag. Any further
                                // warning fields keep their defaults.
                                if (wfBeamArray.Length >= 1)
                                {
                                    wfBeamArray[0][fr.Index].Radius = fr.DistWf1;
                                    if (fr.IsWfRefCon)
                                    {
                                        wfBeamArray[0][fr.Index].SetState(BeamStates.Referenz, true);
                                    }
                                }
                                
                                if (wfBeamArray.Length >= 2)
                                {
                                    wfBeamArray[1][fr.Index].Radius = fr.DistWf2;
                                    if (fr.IsWfRefCon)
                                    {
                                        wfBeamArray[1][fr.Index].SetState(BeamStates.Referenz, true);
                                    }
                                }

                                // Every protective field gets the same distance and reference
                                // contour state.
                                foreach (FieldBeams pfBeam in pfBeamArray)
                                {
                                    pfBeam[fr.Index].Radius = fr.DistPf;
                                    if (fr.IsPfRefCon)
                                    {
                                        pfBeam[fr.Index].SetState(BeamStates.Referenz, true);
                                    }
                                }
                            }
                        }

                        byte bank = 0;
                        ushort record_fp1 = req.Content.GetFp1;
                        string fp = record_fp1.ToString();
                        ushort protSet = 1;

                        // The record is always identified as bank 0 and ProtSet 1. Only the number
                        // comes from the device, and it is truncated to a byte for the fragment
                        // value while the text keeps the full ushort.
                        IFieldRecordIdent recordIdent = new FieldRecordIdentBase(new Dictionary<string, Fragment>
                        {
                            { "ProtSet", new Fragment("ProtSet", protSet, ((char)protSet).ToString()) },
                            { "Bank", new Fragment("Bank", bank, String.Empty) },
                            { "Number", new Fragment("Number", (byte)record_fp1, fp) },
                        });

                        fieldBeams.Add(Telnelin.RS6045.FieldEditor.eFieldType.Warning, wfBeamArray);
                        fieldBeams.Add(Telnelin.RS6045.FieldEditor.eFieldType.Protection, pfBeamArray);

                        bool showEffectiveLoop = false;

                        m_sFEditor.DisplayMonitoredFieldRecord(recordIdent, fieldBeams, showEffectiveLoop);
                    }
                }
            }
            catch(Exception ex)
            {
                CallResetDisplay();
                ResetMonitoredFieldPair();

                if (m_logger != null)
                {
                    m_logger.Error("OnTeleMonitoredFieldRecordRes: Response failed.", ex);
                }
            }
        }

        /// <summary>
        /// Each slot gets its own FieldBeams instance, so the fields do not share beam data. The
        /// same array is returned.
        /// </summary>
        private FieldBeams[] FillArrayWithInstances(FieldBeams[] array)
        {
            for (int i = 0; i < array.Length; i++)
            {
                array[i] = new FieldBeams(m_fieldAccessProfile);
            }

            return array;
        }

        private ushort CalcResolution(ushort startIdx, ushort stopIdx)
        {
            ushort resolution = 1;

            if (stopIdx > startIdx)
            {
                // Wider spans are thinned out to keep the reply small. A span of 933 or more beams
                // uses every 8th beam, and a span of 467 or more uses every 4th. Anything smaller,
                // including an empty or reversed range, keeps every beam.
                if (stopIdx - startIdx >= 933)
                {
                    resolution = 8;
                }
                else if (stopIdx - startIdx >= 467)
                {
                    resolution = 4;
                }
            }

            return resolution;
        }

        private void RasterStartStopIdx(ushort resolution, ref ushort startIdx, ref ushort stopIdx)
        {
            // Widens the range by one beam on each side, within the beam index limits, so the
            // edges of the visible contour are still covered after rastering.
            if (startIdx > 0)
            {
                startIdx--;
            }
            if (stopIdx < TeleMeasurementDefs.BEAM_INDEX_MAX)
            {
                stopIdx++;
            }
            ushort nCount = 0;
            // Counts how many resolution-sized steps are needed to reach or pass stopIdx from
            // startIdx. For example, start 9, stop 21, resolution 4 gives 3 steps, so stop becomes
            // 21, which is on the raster 9, 13, 17, 21. With start 9, stop 20, resolution 4, the
            // stop is rounded up to 21.
            while (startIdx + resolution * nCount < stopIdx) { ++nCount; }
            // Puts the stop index on the raster of startIdx, rounding up so the requested range
            // never ends short of the visible contour. Both operands are promoted to int, so the
            // sum cannot wrap before the cast.
            stopIdx = (ushort)(startIdx + nCount * resolution);
            // Rounding up can move past the last beam, so the stop index is clamped. A clamped
            // stop may then lie off the raster.
            if (stopIdx > TeleMeasurementDefs.BEAM_INDEX_MAX)
            {
                stopIdx = TeleMeasurementDefs.BEAM_INDEX_MAX;
            }
        }
    }
}
