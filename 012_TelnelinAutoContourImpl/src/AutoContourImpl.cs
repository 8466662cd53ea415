/*
 * Turns averaged environment scans, clipped against danger-zone outlines, into a per-beam contour,
 * and can also build a contour from wall polylines. A caller sets the gap, radius, layout and scan
 * properties, then calls CreateAutoContour, which checks the busy state and validates the inputs
 * through CheckProperties before it runs CalculateAutoContour. In synchronous mode the result is
 * returned and Progress is raised on the calling thread. In Async mode a BackgroundWorker does the
 * work, the call returns null, and the result arrives through ContourCreationCompleted.
 * CreateContourFromWall skips that validation and uses only BeamLayout and FieldStartPoint.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Collections.Generic;

using Telnelin.Geometric;
using Telnelin.Services;
using Telnelin.RS6045.FieldEditor;
using Telnelin.AutoContour;

using Telnelin.AutoContour.Objects;

namespace Telnelin.AutoContourImpl
{
    /// <summary>
    /// Implementation of the Telnelin.AutoContour.IAutoContour interface.
    /// </summary>
    public sealed class AutoContourImpl : IAutoContour
    {
        /// <summary>
        /// Used twice: as the clearance distance around each danger zone, and to stretch the
        /// limiting rectangle vertically.
        /// </summary>
        double m_DangerZoneGap;
        /// <summary>
        /// A positive value turns on both the rectangle limiting and the horizontal trimming in
        /// CalculateAutoContour, and it widens that rectangle on the left and right.
        /// </summary>
        double m_DangerZoneSideGap;
        double m_EnvScanGap;
        double m_MaxRadius;
        double m_MinRadius;
        /// <summary>
        /// The origin passed to PolyLineToBeamData when a contour is converted back to beam values.
        /// </summary>
        PointD m_fieldStartPoint = PointD.Empty;
        IBeamLayer m_BeamLayout;
        ReadOnlyCollection<IBeamData> m_EnvScans;
        
        /// <summary>
        /// A single worker backs every asynchronous run, and its RunWorkerCompleted event is
        /// exposed as ContourCreationCompleted.
        /// </summary>
        BackgroundWorker m_AutoContourWorker = new BackgroundWorker();
        bool m_Async;
        /// <summary>
        /// Stays -1 until CheckProperties stores the common scan length, which CalculateAutoContour
        /// then uses to size and fill the averaged scan.
        /// </summary>
        int m_BeamCount = -1;

        /// <summary>
        /// Constructor.
        /// </summary>
        public AutoContourImpl(Lookup lookup = null)
        {
            // ReportProgress throws if progress reporting is disabled, so this flag is needed for
            // the async progress calls.
            m_AutoContourWorker.WorkerReportsProgress = true;
            m_AutoContourWorker.WorkerSupportsCancellation = true;
        }

        #region IAutoContour Members

        public bool Async
        {
            get { return m_Async; }
            set
            {
                // Handlers are attached or detached only when the value actually changes, so
                // setting the same value twice never subscribes them twice. Removal with a new
                // delegate works because delegates compare equal by target and method.
                if (m_Async != value)
                {
                    m_Async = value;
                    if (m_Async)
                    {
                        m_AutoContourWorker.DoWork += new DoWorkEventHandler(AutoContourWorker_DoWork);
                        m_AutoContourWorker.ProgressChanged += new ProgressChangedEventHandler(AutoContourWorker_ProgressChanged);
                    }
                    else
                    {
                        m_AutoContourWorker.DoWork -= new DoWorkEventHandler(AutoContourWorker_DoWork);
                        m_AutoContourWorker.ProgressChanged -= new ProgressChangedEventHandler(AutoContourWorker_ProgressChanged);
                    }
                }
            }
        }

        public double DangerZoneGap
        {
            get { return m_DangerZoneGap; }
            set { m_DangerZoneGap = value; }
        }

        public double DangerZoneSideGap
        {
            get { return m_DangerZoneSideGap; }
            set { m_DangerZoneSideGap = value; }
        }

        public double EnvironmentScanGap
        {
            get { return m_EnvScanGap; }
            set { m_EnvScanGap = value; }
        }

        /// <summary>
        /// If value &lt;= 0 no filtering is applied otherwise values greater than MaxRadius are set to MaxRadius.
        /// </summary>
        public double MaxRadius
        {
            get { return m_MaxRadius; }
            set { m_MaxRadius = value; }
        }

        /// <summary>
        /// If value &lt;= 0 no filtering is applied otherwise values smaller than MinRadius are set to 0.0
        /// </summary>
        public double MinRadius
        {
            get { return m_MinRadius; }
            set { m_MinRadius = value; }
        }

        public PointD FieldStartPoint
        {
            get { return m_fieldStartPoint; }
            set { m_fieldStartPoint = value; }
        }

        public ReadOnlyCollection<IBeamData> EnvironmentScans
        {
            get { return m_EnvScans; }
            set { m_EnvScans = value; }
        }
        
        public IBeamLayer BeamLayout
        {
            get { return m_BeamLayout; }
            set { m_BeamLayout = value; }
        }
        
        /// <summary>
        /// In async mode the completed event's Result holds the IBeamData, and any exception thrown
        /// by CalculateAutoContour arrives in its Error property.
        /// </summary>
        public event RunWorkerCompletedEventHandler ContourCreationCompleted
        {
            add { m_AutoContourWorker.RunWorkerCompleted += value; }
            remove { m_AutoContourWorker.RunWorkerCompleted -= value; }
        }
        
        public Telnelin.AutoContour.IBeamData CreateAutoContour(IDangerZone dangerZones)
        {
            // The busy check runs first, and validation must come before the calculation because
            // it sets m_BeamCount.
            CheckAsyncState();
            CheckProperties(dangerZones);

            if (m_Async)
            {
                m_AutoContourWorker.RunWorkerAsync(dangerZones);
                return null;
            }
            return CalculateAutoContour(dangerZones);
        }
        #endregion

        #region Worker Event functions
        private void AutoContourWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // The argument is the IDangerZone handed to RunWorkerAsync.
            e.Result = CalculateAutoContour(e.Argument as IDangerZone);
        }
        private void AutoContourWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // UserState carries the ProgressEvent built at each ReportProgress call.
            if (Progress != null)
                Progress(this, e.UserState as ProgressEvent);
        }
        /// <summary>
        /// Throws a plain Exception on the first failing rule. MinRadius is compared with MaxRadius
        /// only when both are positive.
        /// </summary>
        public void CheckProperties(IDangerZone dangerZones)
        {
            PointD[][] dps= null;
            if (dangerZones != null)
                dps = dangerZones.PolyLinesSI;
            if (dps == null)
                throw new Exception("dangerZones == null");
            if (EnvironmentScans == null || EnvironmentScans.Count <= 0)
                throw new Exception("EnvironmentScans == null");
            if (BeamLayout == null)
                throw new Exception("BeamLayout invalid");
            if (BeamLayout.BeamAngles == null || BeamLayout.BeamAngles.Length == 0)
                throw new Exception("BeamLayout.BeamAngles invalid");
            if (BeamLayout.BeamOffsets == null || BeamLayout.BeamOffsets.Length == 0)
                throw new Exception("BeamLayout.BeamOffsets invalid");
            if (BeamLayout.BeamAngles.Length != BeamLayout.BeamOffsets.Length)
                throw new Exception("BeamLayout.BeamOffsets/BeamLayout.BeamAngles length mismatch.");
            if (m_MinRadius > 0 && m_MaxRadius > 0 && m_MinRadius >= m_MaxRadius)
                throw new Exception("m_MinRadius >= m_MaxRadius");

            // Reset on each call so the count is taken afresh from the first scan. For scans of
            // lengths 5, 5 and 4, the third one throws.
            m_BeamCount = -1;
            foreach (IBeamData scan in m_EnvScans)
            {
                if (m_BeamCount == -1)
                {
                    m_BeamCount = scan.Length;
                    if (m_BeamCount == 0)
                        throw new Exception("Beam count zero.");
                }
                else if (m_BeamCount != scan.Length)
                    throw new Exception("EnvironmentScans: Inconsistent beam count.");
            }
            // For example, 5 beams per scan against a layout with 6 angles throws.
            if (m_BeamCount != BeamLayout.BeamAngles.Length)
                throw new Exception("BeamLayout: Inconsistent beam count.");
        }
        private void CheckAsyncState()
        {
            if (!m_Async)
                return;
            // Only relevant in async mode, where a second RunWorkerAsync on a busy worker is
            // refused.
            if(m_AutoContourWorker.IsBusy)
                throw new Exception("AutoContour is busy.");
        }
        private IBeamData CalculateAutoContour(IDangerZone dangerZones)
        {
            PointD[][] dp = dangerZones.PolyLinesSI;
            int progressMax;
            int progress = 1;
            // There is one step for the scan contour, one for the reduced contour and one per
            // danger zone. With 3 zones progressMax is 5, and the reports give 20, 40, 60, 80 and
            // 100 percent by integer division. With no zones only one report is made, at 100.
            if (dp.Length == 0)
                progressMax = 1;
            else
                progressMax = 1 + 1 + dp.Length;

            // Averages each beam across all scans; for example, values 2.0, 4.0 and 6.0 for one
            // beam give 4.0.
            BeamData average = new BeamData(m_BeamCount);
            int envScanCount = m_EnvScans.Count;
            for (int i = 0; i < m_BeamCount; i++)
            {
                double sum = 0;
                for (int c = 0; c < envScanCount; c++)
                    sum += m_EnvScans[c][i];
                average[i] = sum / envScanCount;
            }
            // --------------------------------------------------------------
            // create base Scanner (scanner for area that is accessible by AGC)
            Scanner scanner = new Scanner("Scan", m_BeamLayout);
            scanner.Init(average);
            // All filtering, progress and limiting base on scanner.
            PolyLine polyLine = scanner.ToPolyLine("TempScanContour,Progress");
            // In async mode the worker forwards progress. Otherwise Progress fires directly on the
            // calling thread.
            if (m_Async)
                m_AutoContourWorker.ReportProgress(100 * progress / progressMax, new ProgressEvent(polyLine, progress, progressMax));
            else if (Progress != null)
                Progress(this, new ProgressEvent(polyLine, progress, progressMax));
            progress++;
            // polyLine is replaced by the reduced contour, so it is the one reported next and the
            // one returned when there are no danger zones.
            if (m_EnvScanGap > 0)
            {
                scanner.Reduce(m_EnvScanGap);
                polyLine = scanner.ToPolyLine("ReducedScanContour,Progress");
            }
            // --------------------------------------------------------------
            // calculate intersection with danger zone outlines
            PolyLine contour = null;
            // Without danger zones the scanner contour is used as it is, with no limiting,
            // trimming or clearance.
            if (dp.Length == 0)
            {
                contour = polyLine;
            }
            else
            {
                if (m_Async)
                    m_AutoContourWorker.ReportProgress(100 * progress / progressMax, new ProgressEvent(polyLine, progress, progressMax));
                else if (Progress != null)
                    Progress(this, new ProgressEvent(polyLine, progress, progressMax));
                progress++;
                List<PolyLine> polyLines = new List<PolyLine>();
                // These track the combined bounding box of all zones: minimum X, maximum Y,
                // maximum X and minimum Y. They are filled only when a side gap is set, and the
                // first zone seeds them.
                double xL=0, xR=0, yO=0, yU=0;
                foreach (PointD[] points in dp)
                {
                    PolyLine pL = new PolyLine();
                    pL.AddPoints(points);
                    if (m_DangerZoneSideGap > 0)
                    {
                        RectangleD rect = pL.GetDimension();
                        if (polyLines.Count == 0)
                        {
                            xL = rect.MinX;
                            yO = rect.MaxY;
                            xR = rect.MaxX;
                            yU = rect.MinY;
                        }
                        else
                        {
                            xL = Math.Min(xL, rect.MinX);
                            yO = Math.Max(yO, rect.MaxY);
                            xR = Math.Max(xR, rect.MaxX);
                            yU = Math.Min(yU, rect.MinY);
                        }
                    }
                    polyLines.Add(pL);
                }
                // Widens the box by the side gap on the left and right and by DangerZoneGap at top
                // and bottom. A box of X -1..2 and Y 3..5 with side gap 0.5 and gap 0.2 gives
                // Limit(-1.5, 5.2, 2.5, 2.8).
                if (m_DangerZoneSideGap > 0) // limit area (zero shifting is not applied)
                {
                    xL -= m_DangerZoneSideGap;
                    yO += m_DangerZoneGap;
                    xR += m_DangerZoneSideGap;
                    yU -= m_DangerZoneGap;
                    scanner.Limit(xL, yO, xR, yU);
                }
                // The first zone creates the contour and each later zone merges its points in with
                // REPLACE, while progress advances once per zone.
                foreach (PolyLine danger in polyLines)
                {
                    ReadOnlyCollection<Outline> dangerShapes = danger.GetSafetyClearanceOutlines("ExpDangerShapes,Progress", m_DangerZoneGap, PolyPoint.ClearanceType.TBoundary);
                    if (m_Async)
                        m_AutoContourWorker.ReportProgress(100 * progress / progressMax, new ProgressEvent(dangerShapes, progress, progressMax));
                    else if (Progress != null)
                        Progress(this, new ProgressEvent(dangerShapes, progress, progressMax));
                    progress++;

                    if (contour == null)
                        contour = scanner.CalculateContour("AutoContour", Scanner.DistanceType.LIMITED, Scanner.EndPointType.PREVIOUS, dangerShapes);
                    else
                        contour.MergePoints(PolyPoint.MergeType.REPLACE, scanner.CalculateContour("temp", Scanner.DistanceType.LIMITED, Scanner.EndPointType.PREVIOUS, dangerShapes).Points);
                }
                // Trims only when the widened box lies wholly on one side of X = 0. For X -3..-1
                // it trims at -1, for 1..3 it trims at 1, and a box that straddles zero is left
                // untrimmed.
                if (m_DangerZoneSideGap > 0) // remove calculated points.
                {
                    if (xL <= 0 && xR <= 0)
                        contour.TrimHorizontal(xR);
                    else if (xL >= 0 && xR >= 0)
                        contour.TrimHorizontal(xL);
                }
            }

            // convert to beam data
            IBeamData bd = contour.PolyLineToBeamData(m_BeamLayout.BeamOffsets.Values, m_fieldStartPoint);
            // With MaxRadius 10 and MinRadius 1, the value 12 becomes 10, 0.5 becomes 0 and 5 is
            // kept. A clamped value is not tested against MinRadius again, and a negative
            // MinRadius enters the loop but changes nothing.
            if (m_MaxRadius > 0 || m_MinRadius > 0 || m_MinRadius < 0)
            {
                for (int i = 0; i < bd.Length; i++)
                {
                    if (m_MaxRadius > 0 && bd.Values[i] > MaxRadius)
                        bd.Values[i] = MaxRadius;
                    else if (m_MinRadius > 0 && bd.Values[i] < m_MinRadius)
                        bd.Values[i] = 0;
                }
            }
            return bd;
        }

        /// <summary>
        /// Each wall polyline becomes a chain of segments between consecutive points, so n points
        /// give n - 1 segments. A fresh full-range scanner is built per polyline, and the first
        /// result seeds the contour while later ones merge with STAY.
        /// </summary>
        public Telnelin.AutoContour.IBeamData CreateContourFromWall(Telnelin.RS6045.FieldEditor.IDangerZone walls, int scanRange)
        {
            PointD[][] coast = null;
            if (walls != null)
                coast = walls.PolyLinesSI;
            // Rejects a null wall object as well as one that has no polylines.
            if (coast == null || coast.Length == 0)
                throw new Exception("IStoerKontur == null");

            PolyLine contour = null;
            foreach (PointD[] points in walls.PolyLinesSI)
            {
                List<Outline> ouls = new List<Outline>();
                for (int i = 0; i < points.Length - 1; i++)
                    ouls.Add(new Segment("temp", new PointD(points[i].X, points[i].Y), new PointD(points[i + 1].X, points[i + 1].Y)));
                ReadOnlyCollection<Outline> oulDp = ouls.AsReadOnly();
                // create scanner
                Scanner scanner = new Scanner("FullScan", BeamLayout);
                scanner.Init(scanRange);
                if (contour == null)
                    contour = scanner.CalculateContour("WallScan", Scanner.DistanceType.FULL, Scanner.EndPointType.NEXT, oulDp);
                else
                    contour.MergePoints(PolyPoint.MergeType.STAY, scanner.CalculateContour("temp", Scanner.DistanceType.FULL, Scanner.EndPointType.NEXT, oulDp).Points);
            }

            // The merged wall contour is mapped onto the beam offsets, relative to
            // FieldStartPoint.
            return contour.PolyLineToBeamData(m_BeamLayout.BeamOffsets.Values, m_fieldStartPoint);
        }

        #endregion

        #region Events
        /// <summary>
        /// Raised synchronously from CalculateAutoContour, or in async mode from the worker's
        /// ProgressChanged handler.
        /// </summary>
        public event System.EventHandler<ProgressEvent> Progress;
        #endregion
    }
}
