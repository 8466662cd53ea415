/*
 * Holds the danger zone as a list of polylines in sensor coordinates, keeps a viewport copy of it
 * for drawing, and records each state as a BinaryFormatter snapshot in an undo history. Load takes
 * the list and a write callback, resets the history and stores the first snapshot. Write hands the
 * current list to that callback, stores a new snapshot and, when the access profile allows, saves
 * the contours into configuration parameters. Undo and Redo deserialize a stored snapshot, which
 * runs Write and the viewport transform again. During that replay the history is marked in
 * progress, so no new snapshot is added. Helpers convert contours to and from the fixed long
 * matrix used for the parameter text.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using Telnelin.Common.Collection;
using Telnelin.Common.Utils;
using Telnelin.FieldEditor;
using Telnelin.FieldEditor.Utils;
using Telnelin.Geometric;
using Telnelin.ModelDataService;
using Telnelin.RS6045.FieldEditor;
using Telnelin.Services;
using Telnelin.Parameter;
using log4net;
using Convert = Telnelin.Common.Utils.Conversion;

namespace Telnelin.RS6045.FieldEditorImpl
{
    /// <summary>
    /// Undo entry that pairs an ID, here the DangerZone type name, with the serialized contour
    /// list. Data is null when there was nothing to serialize.
    /// </summary>
    internal class DZUndoItem : IIdentifyable
    {
        public readonly byte[] Data;

        public DZUndoItem(String id, byte[] data)
        {
            ID = id;
            Data = data;
        }

        public String ID { get; private set; }

        public override string ToString()
        {
            return String.Format("ID: {0}, Data: '{1}'", ID, Data ?? new byte[0]);
        }
    }

    /// <summary>
    /// Write, Save and Serialize all work on the sensor-coordinate list. TransformSI2VP derives the
    /// viewport list from it, and that list is only drawn.
    /// </summary>
    public class DangerZone : IDangerZone
    {
        #region Constants
        private const string DzActive = "active";
        private const string DzInactive = "inactive";
        #endregion Constants

        #region Members
        protected Lookup m_lookup;
        protected ILog m_logger;
        private IModelDataService m_configService;
        protected ICanvas m_canvas;

        /// <summary>
        /// Invoked, when set, after Load and after Write add a snapshot to the history.
        /// </summary>
        public Action UndoAvailabilityChanged;

        /// <summary>
        /// Callback given to Load. Write passes it the current sensor list, and Reset clears it.
        /// </summary>
        private Action<List<PolyLineD>> m_writeDangerContAction;

        private ParameterAccessProfile m_parameterAccessProfile;
        private List<PolyLineD> m_polyLinesSI; // SI (Sensor Interface) -> Sensor coordinates [0; Range] for X/Y
        private List<PolyLine> m_polyLinesVP; // V (Viewport) -> [0; Width/Height Bitmap]
        private FieldCollection m_fieldCollection;

        protected bool m_visible;
        #endregion Members

        #region IDangerZone implementation

        /// <summary>
        /// Returns one point array per polyline, built with ToArray on each. A null list gives an
        /// empty outer array, never null, and Save uses the array's length to choose the DZMod
        /// state.
        /// </summary>
        PointD[][] IDangerZone.PolyLinesSI
        {
            get
            {
                int polyLinesCount = 0;
                PointD[][] pointMatrix = null;

                if (m_polyLinesSI != null)
                {
                    polyLinesCount = m_polyLinesSI.Count;
                }

                pointMatrix = new PointD[polyLinesCount][];

                for (int i = 0; i < pointMatrix.Length; i++)
                {
                    pointMatrix[i] = m_polyLinesSI[i].ToArray();
                }

                return pointMatrix;
            }
        }

        #endregion IDangerZone implementation

        public List<PolyLineD> PolyLinesSI
        {
            get { return m_polyLinesSI; }
            // The setter replaces the list without transforming it or taking a snapshot. Call
            // TransformSI2VP and Write afterwards for the view and the history to follow the new
            // list.
            set { m_polyLinesSI = value; }
        }

        public List<PolyLine> PolyLinesVP
        {
            get { return m_polyLinesVP; }
        }

        public FieldCollection FieldCollection
        {
            get { return m_fieldCollection; }
        }

        public bool Visible
        {
            get { return m_visible; }
            set
            {
                // The canvas is invalidated only when the value actually changes.
                if (m_visible != value)
                {
                    m_visible = value;

                    if (m_canvas != null)
                    {
                        m_canvas.Invalidate();
                    }
                }
            }
        }

        internal readonly Undoing<DZUndoItem> Undoing = new Undoing<DZUndoItem>(6);

        #region Constructor

        /// <summary>
        /// Without a lookup, the config service, logger and access profile stay null. Write reads
        /// m_parameterAccessProfile, so a lookup that provides it is needed before Write is called.
        /// </summary>
        public DangerZone(Lookup lookup, ICanvas canvas, FieldCollection fieldCollection = null)
        {
            m_canvas = canvas;
            m_fieldCollection = fieldCollection;

            m_lookup = lookup;
            if (m_lookup != null)
            {
                m_configService = ModelServiceSelector.LookFor(m_lookup, "Config");
                m_logger = m_lookup.LookFor<LogService.ILogService>().GetLogger(this.GetType().Name);
                m_parameterAccessProfile = m_lookup.LookFor<ParameterAccessProfile>();
            }

            m_polyLinesVP = new List<PolyLine>(5);
        }

        #endregion Constructor

        /// <summary>
        /// The list is stored by reference, not copied, so later edits to dangerCont are seen here
        /// and by Write.
        /// </summary>
        public void Load(List<PolyLineD> dangerCont, Action<List<PolyLineD>> writeDangerContAction)
        {
            m_writeDangerContAction = writeDangerContAction;
            m_polyLinesSI = dangerCont;
            // Clearing the history before Do makes the loaded contours the first snapshot in a
            // fresh history.
            Undoing.Reset();
            Do();

            if(UndoAvailabilityChanged != null)
            {
                UndoAvailabilityChanged();
            }

            // The viewport copy is rebuilt last, from the list just stored.
            TransformSI2VP(m_canvas);
        }

        /// <summary>
        /// The steps run in order: the callback gets the list, then a snapshot is stored and
        /// listeners are told, then Save writes the parameters if SaveDzCont is set.
        /// </summary>
        public void Write()
        {
            if(m_writeDangerContAction != null)
            {
                m_writeDangerContAction(PolyLinesSI);
            }

            // During Undo and Redo this Do is skipped because Undoing is in progress, so restoring
            // a snapshot does not record a new one.
            Do();
            if (UndoAvailabilityChanged != null)
            {
                UndoAvailabilityChanged();
            }

            if (m_parameterAccessProfile.SaveDzCont)
            {
                Save();
            }
        }

        /// <summary>
        /// The selected record ID plus ParameterFRModA gives the module path. DZMod under it is set
        /// to "active" when any polyline exists and to "inactive" otherwise, and DZCont under DZSet
        /// holds the contour text. Nothing is looked up without a selected record and a config
        /// service, and the text is written only when DZCont exists and is Active.
        /// </summary>
        private void Save()
        {
            IParameter dzContParam = null;
            PointD[][] pointMatrix = ((IDangerZone)this).PolyLinesSI;

            if (FieldCollection != null && FieldCollection.SelRecordIdent != null && m_configService != null)
            {
                String idModA = m_configService.CreateRawPath(FieldCollection.SelRecordIdent.Id, m_parameterAccessProfile.ParameterFRModA, 1L);
                dzContParam = m_configService.GetParameterById(GetDangerContId(idModA));

                if(pointMatrix.Length != 0)
                {
                    SetDZMod(idModA, DzActive);
                }
                else
                {
                    SetDZMod(idModA, DzInactive);
                }
            }

            if (dzContParam != null && dzContParam.Active)
            {
                dzContParam.Data.StringValue = Convert.MatrixToText(DZPointMatrixToLongMatrix(pointMatrix));
            }
        }

        public string GetDangerContId(string baseId)
        {
            String dzSetId = m_configService.CreateRawPath(baseId, "DZSet", 1L);
            return PathTool.JoinPath(dzSetId, "DZCont");
        }
        
        public IParameter GetDangerModParam(string baseId)
        {
            string dzModId = PathTool.JoinPath(baseId, "DZMod");
            return m_configService.GetParameterById(dzModId);
        }

        public void SetDZMod(string baseId, string state)
        {
            IParameter dzModeParam = GetDangerModParam(baseId);
            if(dzModeParam.Data.StringValue != state)
            {
                dzModeParam.Data.StringValue = state;
            }
        }

        /// <summary>
        /// Packs the contours into a fixed matrix of 20 rows by 100 columns. Each row holds one
        /// polyline's points as rounded X,Y pairs, and unused rows and slots stay 0. For example,
        /// points (10.4, 20.6) and (30, 40) give the row [10, 21, 30, 40, 0, ...]. Math.Round
        /// rounds halves to even by default, so 2.5 becomes 2.
        /// </summary>
        private long[][] DZPointMatrixToLongMatrix(PointD[][] pointMatrix)
        { 
            int polyLineCoordsCount = 100;

            long[][] longMatrix = new long[20][]; // 20 -> m_polyLinesSI.Max();

            for (int i = 0; i < longMatrix.Length; i++)
            {
                longMatrix[i] = new long[polyLineCoordsCount];

                if (pointMatrix.Length > i)
                {
                    int index = 0;
                    for (int j = 0; j < pointMatrix[i].Length; j++)
                    {
                        longMatrix[i][index++] = System.Convert.ToInt64(Math.Round(pointMatrix[i][j].X));
                        longMatrix[i][index++] = System.Convert.ToInt64(Math.Round(pointMatrix[i][j].Y));
                    }
                }
            }

            return longMatrix;
        }

        /// <summary>
        /// Reverses the packing: each row of n values becomes a polyline of n/2 points read as X,Y
        /// pairs, and an odd last value is ignored. Conversion stops at the first row whose points
        /// all report IsEmpty, which drops that row and every later one. Trailing empty points are
        /// then cut from each line that was kept.
        /// </summary>
        public List<PolyLineD> DZLongMatrixToPointMatrix(long[][] longMatrix)
        {
            List<PolyLineD> polyLineList = new List<PolyLineD>();
            
            for (int i1 = 0; i1 < longMatrix.Length; i1++)
            {
                polyLineList.Add(new PolyLineD(longMatrix[i1].Length / 2));

                var index = 0;
                // Capacity is the n/2 passed to the constructor, so the loop reads exactly that
                // many pairs. A zero-length row yields no points and therefore counts as empty.
                for (int i2 = 0; i2 < polyLineList[i1].Capacity; i2++)
                {
                    PointD point = new PointD(longMatrix[i1][index++], longMatrix[i1][index++]);
                    polyLineList[i1].Add(point);
                }

                // "empty" Contour
                Boolean isEmpty = true;
                foreach (PointD point in polyLineList[i1])
                {
                    if (!point.IsEmpty)
                    {
                        isEmpty = false;
                        break;
                    }
                }

                // last Contour line is empty
                if(isEmpty)
                {
                    polyLineList.RemoveAt(i1);
                    RemoveUselessEmptyCoords(polyLineList);
                    return polyLineList;
                }
            }
            
            RemoveUselessEmptyCoords(polyLineList);
            return polyLineList;
        }

        /// <summary>
        /// Walks each polyline from its end and removes points that report IsEmpty until it reaches
        /// the first non-empty point. Empty points before that one are kept.
        /// </summary>
        private void RemoveUselessEmptyCoords(List<PolyLineD> polyLineList)
        {
            foreach(PolyLineD polyLine in polyLineList)
            {
                for (int i = polyLine.Count - 1; i >= 0; i--)
                {
                    if (!polyLine[i].IsEmpty)
                    {
                        break;
                    }

                    polyLine.RemoveAt(i);
                }
            }
        }

        #region IUndo implementation
        /// <summary>
        /// Reset all undo values.
        /// </summary>
        public void Reset()
        {
            // The contour list is set to null rather than cleared, so the list object passed to
            // Load is left as it is.
            PolyLinesSI = null;
            PolyLinesVP.Clear();
            m_writeDangerContAction = null;
            
            Undoing.Reset();
        }

        /// <summary>
        /// Save actual state of danger zone for undo.
        /// </summary>
        private void Do()
        {
            // No snapshot is taken while Undoing is in progress, which Undo and Redo set around
            // Deserialize.
            if (!Undoing.InProgress())
            {
                Undoing.Do(new DZUndoItem(GetType().Name, Serialize()));
            }
        }

        /// <summary>
        /// Undo actual state of danger zone.
        /// </summary>
        public void Undo()
        {
            if (Undoing.CanUndo())
            {
                var item = Undoing.Undo();
                try
                {
                    // Calling Begin before Deserialize and End in finally keeps the history marked
                    // in progress while Deserialize runs Write. The mark is cleared even if
                    // something throws.
                    Undoing.Begin();
                    Deserialize(item.Data);
                    m_canvas.Invalidate();
                }
                finally
                {
                    Undoing.End();
                }
            }
        }

        /// <summary>
        /// Redo actual state of danger zone.
        /// </summary>
        public void Redo()
        {
            if (Undoing.CanRedo())
            {
                var item = Undoing.Redo();
                try
                {
                    Undoing.Begin();
                    Deserialize(item.Data);
                    m_canvas.Invalidate();
                }
                finally
                {
                    Undoing.End();
                }
            }
        }
        #region Undo/Redo funcionality

        /// <summary>
        /// Serializes a copy of the danger zone contours.
        /// </summary>
        public Byte[] Serialize()
        {
            byte[] bytes = null;

            // A null list yields null, which Do still records, and Deserialize treats null data as
            // an empty zone. A serialization error is logged and also yields null.
            if (m_polyLinesSI != null && m_polyLinesSI.Count >= 0)
            {
                try
                {
                    BinaryFormatter bf = new BinaryFormatter();
                    using (MemoryStream ms = new MemoryStream())
                    {
                        bf.Serialize(ms, m_polyLinesSI);
                        bytes = ms.ToArray();
                    }
                }
                catch (Exception e)
                {
                    if (m_logger != null)
                    {
                        m_logger.Error("Exception in Serialize DangerContour", e);
                    }
                }
            }

            return bytes;
        }

        public void Deserialize(byte[] data)
        {
            try
            {
                // Empty data clears the current list in place, which also empties a list shared
                // with the caller of Load.
                if (data == null || data.Length == 0)
                {
                    if (m_polyLinesSI != null)
                    {
                        m_polyLinesSI.Clear();
                    }
                }
                else
                {
                    IFormatter formatter = new BinaryFormatter();
                    // Make it safer if layout changed
                    formatter.Binder = new DangerZoneSerializationBinder();

                    using (MemoryStream ms = new MemoryStream(data))
                    {
                        m_polyLinesSI = (List<PolyLineD>)formatter.Deserialize(ms);
                    }
                }
             
                // Write pushes the restored list to the Load callback and to Save, and then the
                // viewport copy is rebuilt. Failures are logged, not rethrown.
                Write();
                TransformSI2VP(m_canvas);
            }
            catch (Exception e)
            {
                if (m_logger != null)
                {
                    m_logger.Error("Exception in Deserialize DangerContour", e);
                }
            }
        }

        #endregion Undo/Redo funcionality
        #endregion IUndo implementation

        /// <summary>
        /// Transform SI(Sensor Interface) to VP(Viewport).
        /// N.B.! SI -> Sensor coordinates [0; Range] for X/Y
        /// N.B.! VP -> [0; Width/Height Bitmap]
        /// </summary>
        public void TransformSI2VP(ITransformVP transformVP)
        {
            // The result has one viewport polyline per sensor polyline, in the same order. Each
            // point is mapped with TransformE2VP and converted with ToPoint.
            if (m_polyLinesVP.Count > 0)
            {
                m_polyLinesVP.Clear();
            }

            if (m_polyLinesSI == null || m_polyLinesSI.Count <= 0)
            {
                return;
            }
            
            PolyLine currentPolyLine = null;

            foreach (PolyLineD polyLineD in m_polyLinesSI)
            {
                var cur = (List<PointD>)polyLineD;

                currentPolyLine = new PolyLine(cur.Count);

                foreach (PointD pointD in cur)
                {
                    currentPolyLine.Add(transformVP.TransformE2VP(pointD).ToPoint());
                }
                            
                m_polyLinesVP.Add(currentPolyLine);
            }
        }

        public void Draw(Graphics g, ColorTable colorTable)
        {
            // Nothing is drawn while the zone is hidden or before any viewport polylines exist.
            if ((m_polyLinesVP == null) || (m_polyLinesVP.Count <= 0) || !Visible)
            {
                return;
            }

            using (Pen pen = new Pen(colorTable.GetColor(ColorTable.DangerZoneLine), 2f))
            {
                pen.LineJoin = LineJoin.Round;

                foreach (PolyLine polyLine in m_polyLinesVP)
                {
                    if (polyLine == null) continue;
                    // Graphics.DrawLines needs at least two points, so empty and single-point
                    // lines are skipped.
                    if (polyLine.Count >= 2)
                    {
                        g.DrawLines(pen, polyLine.ToArray());
                    }
                }
            }
        }
    }
}
