using System.Collections.Generic;
using System;
using System.Drawing;
using System.Linq;
using log4net;
using Telnelin.RS6045.FieldEditor;
using Telnelin.Services;
using Telnelin.FieldEditor;
using Telnelin.Geometric;
using Telnelin.LogService;


namespace Telnelin.RS6045.FieldEditorImpl
{
    using eMarkDrawMode = Telnelin.RS6045.FieldEditor.eMarkDrawMode;
    /// <summary>
    /// <para>This class encapsulates managing field editing for a given IFieldRecordIdent.</para>
    /// Actually it is a view for a subcollection (multiple records e.g. muting records) of IFieldRecordIdent who have a FieldRecord to be shown.
    /// </summary>
    public class FieldCollection : IFieldCollectionExt, IFieldCollection
    {
        ///<summary>A sorted list of field records.</summary>
        private SortedList<IFieldRecordIdent, FieldRecord> m_fieldRecords;

        ///<summary>The lookup facility.</summary>
        private Lookup m_lookup;

        ///<summary>The logger facility.</summary>
        private ILog m_logger;

        private ICanvas m_canvas;

        private IBeamMapping m_beamLayer;

        private FieldAccessProfile m_fieldAccessProfile;

        private ParameterAccessProfile m_parameterAccessProfile;

        private eMarkDrawMode m_markDrawMode;
        public eMarkDrawMode MarkDrawMode
        {
            get { return m_markDrawMode; }
            set { m_markDrawMode = value; }
        }

        private IFieldRecordIdent m_selRecordIdent;
        public IFieldRecordIdent SelRecordIdent
        {
            get { return m_selRecordIdent; }
            set
            {
                // Setting null, or an ident with no record, clears the selection and still fires
                // the event with a null ident.
                m_selRecordIdent = value;

                FieldIdent selIdent = null;

                m_selRecord = null;
                if (m_selRecordIdent != null)
                {
                    m_selRecord = GetFieldRecordByIdent(m_selRecordIdent);
                }

                if (m_selRecord != null)
                {
                    // Setting the type to itself is how the selection is reset; the SelField read
                    // below throws if the record has no fields of that type or the number is out
                    // of range.
                    m_selRecord.SelFieldType = m_selRecord.SelFieldType; // Reset Selected Field
                    selIdent = m_selRecord.SelField.Ident;
                }

                FireFieldSelectionChanged(selIdent);

                if (m_canvas != null)
                {
                    m_canvas.Invalidate();
                }
            }
        }

        ///<summary>The field record in view.</summary>
        private FieldRecord m_selRecord;

        public FieldRecord SelRecord
        {
            get { return m_selRecord; }
        }

        /// <summary>
        /// Gets or sets the current field.
        /// To set a field of a specific type, the type has to be set before.
        /// </summary>
        public Field SelField
        {
            get
            {
                // Throws if no record is selected.
                return m_selRecord.SelField;
            }
            set
            {
                // The value is read before the null check, so a null value throws even when no
                // record is selected; the event and redraw happen only when the type or number
                // changes.
                eFieldType type = value.Type;
                int number = value.FieldNumber;
                if (m_selRecord != null)
                {
                    if (SelField.Type != type || SelField.FieldNumber != number)
                    {
                        m_selRecord.SelField = value;
                        FireFieldSelectionChanged(m_selRecord.SelField.Ident);
                        if (m_canvas != null)
                        {
                            m_canvas.Invalidate();
                        }
                    }
                }
            }
        }

        public event EventHandler<FieldSelectionChangedEventArgs> FieldSelectionChanged;

        private void FireFieldSelectionChanged(FieldIdent fieldIdent)
        {
            if (FieldSelectionChanged != null)
            {
                FieldSelectionChanged(this, new FieldSelectionChangedEventArgs(fieldIdent));
            }
        }

        /// <summary>
        /// Constructs a new instance of FieldCollection.
        /// </summary>
        /// <param name="lookup"></param>
        /// <param name="canvas"></param>
        /// <param name="beamLayer"></param>
        public FieldCollection(Lookup lookup, ICanvas canvas, IBeamMapping beamLayer)
        {
            m_canvas = canvas;
            m_beamLayer = beamLayer;
            m_lookup = lookup;
            if (m_lookup != null)
            {
                // With no lookup the logger and both profiles stay null and errors are not logged;
                // the profiles are passed unchecked to every new field.
                m_logger = m_lookup.LookFor<ILogService>().GetLogger(this.GetType().Name);
                m_fieldAccessProfile = m_lookup.LookFor<FieldAccessProfile>();
                m_parameterAccessProfile = m_lookup.LookFor<ParameterAccessProfile>();
            }

            m_fieldRecords = new SortedList<IFieldRecordIdent, FieldRecord>(100);
        }

        /// <summary>
        /// Adds a FieldRecord to this instance from a set of beam data.
        /// </summary>
        /// <param name="recordIdent"></param>
        /// <param name="beams"></param>
        /// <param name="isWfAsPf"></param>
        public FieldRecord AddFieldRecordToView(IFieldRecordIdent recordIdent, Dictionary<eFieldType, FieldBeams[]> beams, bool isWfAsPf)
        {
            // The beams dictionary must contain both the Warning and Protection keys, or this
            // throws. The field index within each array becomes the field number.
            Dictionary<eFieldType, Field[]> fields = new Dictionary<eFieldType, Field[]>();

            FieldBeams[] warnFieldBeams = beams[eFieldType.Warning];
            WarningField[] warnFields = new WarningField[warnFieldBeams.Length];
            for (int i = 0; i < warnFields.Length; i++)
            {
                warnFields[i] = new WarningField(m_beamLayer, warnFieldBeams[i], recordIdent, m_fieldAccessProfile, m_parameterAccessProfile, i);
                warnFields[i].IsWfAsPf = isWfAsPf;
            }
            fields.Add(eFieldType.Warning, warnFields);

            FieldBeams[] protFieldBeams = beams[eFieldType.Protection];
            ProtectionField[] protFields = new ProtectionField[protFieldBeams.Length];
            for (int i = 0; i < protFields.Length; i++)
            {
                protFields[i] = new ProtectionField(m_beamLayer, protFieldBeams[i], recordIdent, m_fieldAccessProfile, m_parameterAccessProfile, i);
            }
            fields.Add(eFieldType.Protection, protFields);

            return AddFieldRecordToView(recordIdent, fields);
        }

        public FieldRecord AddFieldRecordToView(IFieldRecordIdent recordIdent, Dictionary<eFieldType, Field[]> fields)
        {
            FieldRecord record = null;
            try
            {
                // The record object is reused when it already exists, so callers holding it see
                // the new fields. Exceptions are logged and the record built so far is returned,
                // which may not be in the collection.
                bool hasRecord = m_fieldRecords.TryGetValue(recordIdent, out record);
                if (record == null)
                {
                    record = new FieldRecord(recordIdent);
                }
                record.Fields = fields;
                record.Refresh(m_canvas);
                if (hasRecord == false)
                {
                    m_fieldRecords.Add(recordIdent, record);
                }
            }
            catch (Exception e)
            {
                if (m_logger != null)
                {
                    m_logger.Error("Exception in AddFieldRecordToView", e);
                }
            }
            return record;
        }

        /// <summary>
        /// Removes a specific FieldRecord from this instance.
        /// </summary>
        /// <param name="recordIdent"></param>
        public bool RemoveFieldRecordFromView(IFieldRecordIdent recordIdent)
        {
            bool res = false;
            try
            {
                m_fieldRecords.Remove(recordIdent);
                // Throws on a null ident; the exception is caught and false is returned. Removing
                // an ident that is not present still returns true.
                if (recordIdent.Equals(m_selRecordIdent))
                {
                    SelRecordIdent = null;
                }
                res = true;
            }
            catch (Exception e)
            {
                if (m_logger != null)
                {
                    m_logger.Error("Exception in RemoveFieldRecordFromView", e);
                }
            }
            return res;
        }

        /// <summary>
        /// Removes all FieldRecords from this instance.
        /// </summary>
        public void RemoveAll()
        {
            m_fieldRecords.Clear();
            SelRecordIdent = null;
        }

        /// <summary>
        /// Gets the FieldRecord associated to a given IFieldRecordIdent.
        /// Null if not found.
        /// </summary>
        /// <param name="recordIdent"></param>
        /// <returns></returns>
        public FieldRecord GetFieldRecordByIdent(IFieldRecordIdent recordIdent)
        {
            FieldRecord retVal = null;
            if (recordIdent != null)
            {
                m_fieldRecords.TryGetValue(recordIdent, out retVal);
            }
            return retVal;
        }

        /// <summary>
        /// Refresh the screen information after viewport settings changed.
        /// </summary>
        /// <param name="transformVP"></param>
        public void VPSettingsChanged(ITransformVP transformVP)
        {
            foreach (KeyValuePair<IFieldRecordIdent, FieldRecord> field in m_fieldRecords)
            {
                if (field.Value != null)
                {
                    field.Value.Refresh(transformVP);
                }
            }
        }

        /// <summary>
        /// Draws the areas of the selected field record.
        /// </summary>
        /// <param name="g"></param>
        /// <param name="colorTable"></param>
        public void DrawFieldAreas(Graphics g, ColorTable colorTable)
        {
            if (m_selRecord != null)
            {
                m_selRecord.DrawFieldAreas(g, colorTable);
            }
        }

        /// <summary>
        /// Draws the lines of all field records.
        /// The lines of the selected field record are drawn as 'active'.
        /// </summary>
        /// <param name="g"></param>
        /// <param name="colorTable"></param>
        public void DrawFieldLines(Graphics g, ColorTable colorTable)
        {
            foreach (KeyValuePair<IFieldRecordIdent, FieldRecord> record in m_fieldRecords)
            {
                // The selected record is skipped here and drawn last, so its active lines and
                // marks appear on top.
                if (!(record.Key.Equals(m_selRecordIdent)) && record.Value != null)
                {
                    record.Value.DrawFieldLines(g, colorTable, eFieldDrawMode.Line);
                }
            }
            if (m_selRecord != null)
            {
                m_selRecord.DrawFieldLines(g, colorTable, eFieldDrawMode.ActiveLine);
                m_selRecord.DrawMarks(g, m_markDrawMode);
            }
        }

        /// <summary>
        /// Gets the identification of the field at a given point on the current window as text.
        /// Empty if there is none.
        /// </summary>
        /// <param name="transformVP"></param>
        /// <param name="mousePos"></param>
        /// <param name="index1"></param>
        /// <param name="index2"></param>
        /// <returns></returns>
        public string IndicateField(ITransformVP transformVP, Point mousePos, int index1, int index2)
        {
            FieldIdent idFief = null;
            int minDistance = int.MaxValue;
            int dist = int.MaxValue;
            Field fl = null;
            PointD pLast;
            double dx, dy;
            double m, n, x, rm;
            PointD pNew = null;
            Point pNewVP = Point.Empty;
            // Only beams from index1 up to index2 are tested. Each pair of neighbouring beams
            // forms a segment, and the foot of the perpendicular from the mouse onto its line is
            // measured in pixels.
            PointD pMouse = transformVP.TransformVP2E((PointD)mousePos);

            // Fields
            foreach (KeyValuePair<IFieldRecordIdent, FieldRecord> rec in m_fieldRecords)
            {
                if (rec.Value != null)
                {
                    foreach (KeyValuePair<eFieldType, Field[]> fields in rec.Value.Fields)
                    {
                        if (fields.Value != null)
                        {
                            for (int b = 0; b < fields.Value.Length; b++)
                            {
                                fl = fields.Value[b];
                                if (fl != null && fl.BeamData != null)
                                {
                                    for (int i = index1; i < index2 && i < fl.BeamData.Length - 1; i++)
                                    {
                                        pNew = null;
                                        pLast = m_beamLayer.Convert2XY(i, fl.BeamData[i].Radius);
                                        PointD pThis = m_beamLayer.Convert2XY(i + 1, fl.BeamData[i + 1].Radius);
                                        dx = pThis.X - pLast.X;
                                        dy = pThis.Y - pLast.Y;
                                        // Horizontal and vertical segments are skipped so the
                                        // slope and its negative inverse are never divided by
                                        // zero; such segments never match.
                                        if (dx != 0 && dy != 0)
                                        {
                                            m = dy / dx;
                                            n = pLast.Y - m * pLast.X;
                                            rm = -1 / m;
                                            // The perpendicular foot is measured against the whole
                                            // line, not clamped to the segment, so points beyond
                                            // the segment's ends can also match.
                                            x = (pMouse.Y - rm * pMouse.X - n) / (m - rm);
                                            pNew = new PointD(x, m * x + n);
                                        }
                                        if (pNew != null)
                                        {
                                            pNewVP = transformVP.TransformE2VP(pNew).ToPoint();
                                            dist = (int)Math.Sqrt(Math.Pow(pNewVP.X - mousePos.X, 2) + Math.Pow(pNewVP.Y - mousePos.Y, 2));
                                            if (dist < minDistance)
                                            {
                                                minDistance = dist;
                                                idFief = fl.Ident;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // A field matches only within 3 pixels; on a tie the first field found wins.
            if (minDistance > 3)
            {
                idFief = null;
            }
            if (idFief != null)
            {
                return idFief.ToString();
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Gets the extension of all fields in scanner coordinates.
        /// Note: The returned instance is owned by the caller.
        /// </summary>
        /// <returns></returns>
        public RectangleD GetAggregateFieldExtension()
        {
            double minX = 0.0;
            double maxX = 0.0;
            double minY = 0.0;
            double maxY = 0.0;

            // The arguments are passed in a shuffled order and handed on to Extension2Rect the
            // same way, so the rectangle takes X from minY and Y from minX.
            GetAggregateFieldExtension(ref minY, ref maxX, ref minX, ref maxY);
            return Field.Extension2Rect(minY, maxX, minX, maxY);
        }

        /// <summary>
        /// Gets the extension of all fields in scanner coordinates.
        /// The angle can be used to rotate the extensions.
        /// </summary>
        /// <param name="minX">The smallest x-value of the extension.</param>
        /// <param name="maxX">The greatest x-value of the extension.</param>
        /// <param name="minY">The smallest y-value of the extension.</param>
        /// <param name="maxY">The greatest y-value of the extension.</param>
        /// <param name="angle">The angle to rotate the extension.</param>
        public void GetAggregateFieldExtension(ref double minX, ref double maxX, ref double minY, ref double maxY, double angle = 0.0)
        {
            foreach (KeyValuePair<IFieldRecordIdent, FieldRecord> record in m_fieldRecords)
            {
                if (record.Value != null)
                {
                    foreach (KeyValuePair<eFieldType, Field[]> fields in record.Value.Fields)
                    {
                        if (fields.Value != null)
                        {
                            for (int field = 0; field < fields.Value.Length; field++)
                            {
                                // The same ref values are passed to every field, so the result is
                                // the combined extension of all fields, and it always includes the
                                // origin.
                                fields.Value[field].GetExtension(ref minX, ref maxX, ref minY, ref maxY, angle);
                            }
                        }
                    }
                }
            }
        }

        IList<IFieldRecordIdent> IFieldCollection.GetFieldRecords()
        {
            // Returns the live key list of the sorted list in sort order; it changes whenever
            // records are added or removed.
            return m_fieldRecords.Keys;
        }

    }
    /// <summary>
    /// Represents a event of changed field selection.
    /// </summary>
    public class FieldSelectionChangedEventArgs : EventArgs
    {
        ///<summary>The field identification.</summary>
        public readonly FieldIdent FieldIdent;

        /// <summary>
        /// Constructs a new instance of FieldSelectionChangedEventArgs.
        /// </summary>
        /// <param name="fieldIdent"></param>
        public FieldSelectionChangedEventArgs(FieldIdent fieldIdent)
        {
            this.FieldIdent = fieldIdent;
        }

        /// <summary>
        /// Constructs a new instance of FieldSelectionChangedEventArgs.
        /// </summary>
        public FieldSelectionChangedEventArgs()
        {
        }
    }
}
