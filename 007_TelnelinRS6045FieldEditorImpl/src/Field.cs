using System;
using System.Drawing;
using Telnelin.RS6045.FieldEditor;
using Telnelin.FieldEditor;
using Telnelin.Geometric;

namespace Telnelin.RS6045.FieldEditorImpl
{
    using eMarkDrawMode = Telnelin.RS6045.FieldEditor.eMarkDrawMode;
    /// <summary>
    /// Represents a field with a thickness (e.g. box shaped).
    /// This class encapsulates the interaction with a field editor.
    /// </summary>
    public class Field : IField
    {
        ///<summary>The min radius of this field.</summary>
        protected ushort m_minRadius;

        ///<summary>The max radius of this field.</summary>
        protected ushort m_maxRadius;

        /// <summary>
        /// Kept for TransformSI2VP, which reads the fields start point from it to close the
        /// polygon.
        /// </summary>
        private FieldAccessProfile m_fieldAccessProfile;

        /// <summary>
        /// The min radius of this field.
        /// </summary>
        public virtual ushort MinRadius
        {
            get { return m_minRadius; }
            set { m_minRadius = value; }
        }

        /// <summary>
        /// The max radius of this field.
        /// </summary>
        public virtual ushort MaxRadius
        {
            get { return m_maxRadius; }
            set { m_maxRadius = value; }
        }

        /// <summary>
        /// Derived from the runtime class rather than stored, so the constructors can pass it to
        /// FieldIdent before any field data exists; every class other than ProtectionField reports
        /// Warning.
        /// </summary>
        public virtual eFieldType Type
        {
            get
            {
                if (this is ProtectionField)
                {
                    return eFieldType.Protection;
                }
                else
                {
                    return eFieldType.Warning;
                }
            }
        }

        ///<summary>The physical field number (0 .. n)</summary>
        public int FieldNumber
        {
            get
            {
                return m_Ident.FieldIndex;
            }
        }

        ///<summary>The contour identification.</summary>
        protected FieldIdent m_Ident;

        public FieldIdent Ident
        {
            get { return m_Ident; }
        }

        private Image m_userMark = new Bitmap(Properties.Resources.MarkUser);
        private Image m_defaultMark = new Bitmap(Properties.Resources.Mark);

        /// <summary>
        /// Constructs a new instance of Field.
        /// </summary>
        /// <param name="recordIdent"></param>
        /// <param name="fieldAccessProfile"></param>
        /// <param name="parameterAccessProfile"></param>
        /// <param name="fieldIndex"></param>
        protected Field(IFieldRecordIdent recordIdent, FieldAccessProfile fieldAccessProfile, ParameterAccessProfile parameterAccessProfile, int fieldIndex)
        {
            m_fieldAccessProfile = fieldAccessProfile;
            // Created once here and reused, so later LoadBeamData calls only reload the same
            // contour object.
            m_refContour = new RefContour(m_fieldAccessProfile); // einmaliges Erzeugen
            m_Ident = new FieldIdent(recordIdent, Type, parameterAccessProfile, fieldIndex);
        }

        /// <summary>
        /// Constructs a new instance of Field.
        /// </summary>
        /// <param name="beamLayer"></param>
        /// <param name="fieldBeams"></param>
        /// <param name="recordIdent"></param>
        /// <param name="fieldAccessProfile"></param>
        /// <param name="parameterAccessProfile"></param>
        /// <param name="fieldIndex"></param>
        public Field(IBeamMapping beamLayer, FieldBeams fieldBeams, 
                     IFieldRecordIdent recordIdent, FieldAccessProfile fieldAccessProfile, 
                     ParameterAccessProfile parameterAccessProfile, int fieldIndex)
            : this(recordIdent, fieldAccessProfile, parameterAccessProfile, fieldIndex)
        {
            LoadBeamData(beamLayer, fieldBeams);
        }

        /// <summary>
        /// Constructs a new instance of Field.
        /// </summary>
        /// <param name="idBase"></param>
        /// <param name="fieldAccessProfile"></param>
        /// <param name="parameterAccessProfile"></param>
        public Field(string idBase, FieldAccessProfile fieldAccessProfile, ParameterAccessProfile parameterAccessProfile)
        {
            m_fieldAccessProfile = fieldAccessProfile;
            m_refContour = new RefContour(m_fieldAccessProfile); // einmaliges Erzeugen
            m_Ident = new FieldIdent(idBase, Type, parameterAccessProfile);
        }

        ///<summary>The field beams.</summary>
        protected FieldBeams m_beamData;

        ///<summary>The field beams.</summary>
        public virtual FieldBeams BeamData
        {
            get { return m_beamData; }
        }

        /// <summary>
        /// Checks a radius and restricts it if necessary.
        /// </summary>
        /// <param name="radius"></param>
        public virtual void RestrictRadius(ref ushort radius)
        {
            // The max check runs first, so if MinRadius is above MaxRadius the result ends up as
            // MinRadius.
            if (radius > MaxRadius)
            {
                radius = MaxRadius;
            }
            if (radius < MinRadius)
            {
                radius = MinRadius;
            }
        }

        /// <summary>
        /// Loads internal data for display from raw beam data.
        /// </summary>
        /// <param name="beamLayer"></param>
        /// <param name="beamData"></param>
        public virtual void LoadBeamData(IBeamMapping beamLayer, FieldBeams beamData)
        {
            m_beamData = beamData;
            // Beams with radius 0 keep their previous SortedAngle; only beams with a positive
            // radius get a new angle before the sort indices are computed.
            for (int i = 0; m_beamData != null && i < m_beamData.Length; i++)
            {
                if (m_beamData[i].Radius > 0)
                {
                    m_beamData[i].SortedAngle = beamLayer.CalculateSortedAngleForPoint(beamLayer.Convert2XY(i, m_beamData[i].Radius));
                }
            }
            // Empty field data (null) has no beams to sort and leaves the field without points.
            if (m_beamData != null)
            {
                beamLayer.CalculateSortIndices(m_beamData);
            }

            if (beamLayer != null && m_beamData != null)
            {
                m_PointsSI = new PointD[m_beamData.Length];
                // Sized from the beam count, so the viewport array holds beamCount + 2 points: the
                // start point, one point per beam, and the closing copy of the start point.
                m_VPData = new PolygonPointsVP(m_beamData.Length);
                TransformField2SI(beamLayer, beamData, m_PointsSI);
            }
            else
            {
                m_VPData = null;
                m_PointsSI = null;
            }

            m_refContour.LoadObjects(beamLayer, beamData);
        }

        ///<summary>The field points in scanner coordinates.</summary>
        protected PointD[] m_PointsSI;

        public PointD[] PointsSI
        {
            get { return m_PointsSI; }
        }

        ///<summary>The field points in viewport coordinates.</summary>
        protected PolygonPointsVP m_VPData;

        public PolygonPointsVP VPData
        {
            get { return m_VPData; }
        }

        /// <summary>
        /// Transforms field beam data to field point data in scanner coordinates.
        /// </summary>
        /// <param name="beamLayer"></param>
        /// <param name="fieldBeams"></param>
        /// <param name="pointsSI"></param>
        public virtual void TransformField2SI(IBeamMapping beamLayer, FieldBeams fieldBeams, PointD[] pointsSI)
        {
            for (int b = 0; b < fieldBeams.Length && b < pointsSI.Length; b++)
            {
                // Even beams are converted with Convert2XY and odd beams with Convert2XY_B;
                // swapping the two would move every other vertex.
                if ((b % 2) == 0)
                {
                    pointsSI[b] = beamLayer.Convert2XY(b, fieldBeams[b].Radius);
                }
                else
                {
                    pointsSI[b] = beamLayer.Convert2XY_B(b, fieldBeams[b].Radius);
                }
            }
        }

        /// <summary>
        /// Transforms field point data in scanner coordinates to field point data in viewport coordinates.
        /// </summary>
        /// <param name="transformVP"></param>
        /// <param name="pointsSI"></param>
        /// <param name="polygonPoints"></param>
        public virtual void TransformSI2VP(ITransformVP transformVP, PointD[] pointsSI, ref PolygonPointsVP polygonPoints)
        {
            if (pointsSI == null)
            {
                polygonPoints = null;
                return;
            }
            // Stops at Length - 1 because slot 0 holds the start point and the last slot holds the
            // closing point; beam b is written to slot SortedIndex + 1.
            for (int b = 0; b < pointsSI.Length && b < polygonPoints.Length - 1; b++)
            {
                // Uses m_beamData even when other pointsSI are passed in, so pointsSI must have
                // the same beam order as this field's beam data.
                int i = m_beamData[b].SortedIndex;
                polygonPoints.Points[i + 1] = transformVP.TransformE2VP(pointsSI[b]).ToPoint();
            }
            if (polygonPoints.Length > 0)
            {
                // The outline runs from the fields start point through the sorted beams and back
                // again, giving a closed shape to fill.
                polygonPoints.Points[0] = transformVP.TransformE2VP(m_fieldAccessProfile.FieldsStartPoint).ToPoint();
                polygonPoints.Points[polygonPoints.Points.Length - 1] = polygonPoints.Points[0]; // Polygon schließen
            }
        }

        /// <summary>
        /// Refreshes viewport data after editor settings changed.
        /// </summary>
        /// <param name="transformVP"></param>
        public virtual void Refresh(ITransformVP transformVP)
        {
            TransformSI2VP(transformVP, m_PointsSI, ref m_VPData);
            m_refContour.Refresh(transformVP);
        }

        /// <summary>
        /// Resets the data of this instance.
        /// </summary>
        public void Reset()
        {
            // Throws if no beam data has been loaded, because both members are null until then.
            m_VPData.Reset();
            m_beamData.Reset();
        }

        ///<summary>The contour reflections.</summary>
        protected RefContour m_refContour;

        /// <summary>
        /// Draws the field.
        /// Note: This base implementation does nothing.
        /// </summary>
        /// <param name="g"></param>
        /// <param name="colorTable"></param>
        /// <param name="mode"></param>
        /// <param name="fieldIdent"></param>
        public virtual void Draw(Graphics g, ColorTable colorTable, eFieldDrawMode mode, FieldIdent fieldIdent)
        {
        }

        /// <summary>
        /// Draws the field.
        /// Note: This base implementation does nothing.
        /// </summary>
        /// <param name="g"></param>
        /// <param name="colorTable"></param>
        public virtual void Draw(Graphics g, ColorTable colorTable)
        {
        }

        /// <summary>
        /// Draws the marks of the field beams.
        /// </summary>
        /// <param name="g"></param>
        /// <param name="mode"></param>
        public virtual void DrawMarks(Graphics g, eMarkDrawMode mode)
        {
            // Both mark images are centred using the user mark's size, so the two bitmaps are
            // assumed to be the same size.
            int xRad = m_userMark.Width / 2;
            int yRad = m_userMark.Height / 2;

            for (int b = 0; b < m_beamData.Length; b++)
            {
                // The beam is looked up in the viewport by its sorted index; the indexer of
                // PolygonPointsVP adds the +1 shift for the start point.
                int i = m_beamData[b].SortedIndex;
                // Beams flagged as Point always get the user mark; other beams are marked only in
                // mode All.
                if (m_beamData[b].CheckState(BeamStates.Point))
                {
                    g.DrawImage(m_userMark, m_VPData[i].X - xRad, m_VPData[i].Y - yRad);
                }
                else
                {
                    if (mode == eMarkDrawMode.All)
                    {
                        g.DrawImage(m_defaultMark, m_VPData[i].X - xRad, m_VPData[i].Y - yRad);
                    }
                }
            }
        }

        /// <summary>
        /// Gets the extension of the field in scanner coordinates.
        /// Note: The returned instance is owned by the caller.
        /// </summary>
        /// <returns></returns>
        public virtual RectangleD GetExtension()
        {
            return GetExtension(m_PointsSI);
        }

        /// <summary>
        /// Gets the extension of the field in scanner coordinates.
        /// The angle can be used to rotate the extensions.
        /// </summary>
        /// <param name="minX">The smallest x-value of the extension.</param>
        /// <param name="maxX">The greatest x-value of the extension.</param>
        /// <param name="minY">The smallest y-value of the extension.</param>
        /// <param name="maxY">The greatest y-value of the extension.</param>
        /// <param name="angle">The angle to rotate the extension.</param>
        public virtual void GetExtension(ref double minX, ref double maxX, ref double minY, ref double maxY, double angle = 0.0)
        {
            GetExtension(m_PointsSI, ref minX, ref maxX, ref minY, ref maxY, angle);
        }

        /// <summary>
        /// Gets the extension of the field in scanner coordinates.
        /// Note: The returned instance is owned by the caller.
        /// </summary>
        /// <param name="pointsSI">The point array to use in extension calculation.</param>
        /// <returns></returns>
        public static RectangleD GetExtension(PointD[] pointsSI)
        {
            // Starting at 0 keeps the origin inside the result, so an empty or null array gives a
            // zero-size rectangle at the origin.
            double minX = 0.0;
            double maxX = 0.0;
            double minY = 0.0;
            double maxY = 0.0;
            GetExtension(pointsSI, ref minX, ref maxX, ref minY, ref maxY);
            return Extension2Rect(minX, maxX, minY, maxY);
        }

        /// <summary>
        /// Converts extension coordinates to rectangle coordinates.
        /// </summary>
        /// <param name="minX">The smallest x-value of the extension.</param>
        /// <param name="maxX">The greatest x-value of the extension.</param>
        /// <param name="minY">The smallest y-value of the extension.</param>
        /// <param name="maxY">The greatest y-value of the extension.</param>
        /// <returns></returns>
        public static RectangleD Extension2Rect(double minX, double maxX, double minY, double maxY)
        {
            // Width and height are measured from the min corner. Example: x from -2 to 3 gives X =
            // -2 and Width = 5.
            RectangleD rect = new RectangleD(minX, minY);
            rect.Width = maxX - rect.X;
            rect.Height = maxY - rect.Y;
            return rect;
        }

        /// <summary>
        /// Gets the extension of the field in scanner coordinates. 
        /// The angle can be used to rotate the extensions.
        /// </summary>
        /// <param name="pointsSI">The point array to use in extension calculation.</param>
        /// <param name="minX">The smallest x-value of the extension.</param>
        /// <param name="maxX">The greatest x-value of the extension.</param>
        /// <param name="minY">The smallest y-value of the extension.</param>
        /// <param name="maxY">The greatest y-value of the extension.</param>
        /// <param name="angle">The angle to rotate the extension.</param>
        public static void GetExtension(PointD[] pointsSI, ref double minX, ref double maxX, ref double minY, ref double maxY, double angle = 0.0)
        {
            // A null array leaves the caller's values unchanged, which lets callers build one
            // extension over several fields.
            if (pointsSI == null)
            {
                return;
            }
            // The angle is given in degrees. Each point is rotated counter-clockwise about the
            // origin before it is compared.
            double r = angle * Math.PI / 180.0;
            foreach (PointD pSI in pointsSI)
            {
                PointD point = PointD.Empty;
                point.X = Math.Cos(r) * pSI.X - Math.Sin(r) * pSI.Y;
                point.Y = Math.Sin(r) * pSI.X + Math.Cos(r) * pSI.Y;
                // Negative values can only lower a minimum and non-negative values can only raise
                // a maximum, so the ranges always include 0.
                if (point.X < 0)
                {
                    minX = Math.Min(minX, point.X);
                }
                else
                {
                    maxX = Math.Max(maxX, point.X);
                }
                if (point.Y < 0)
                {
                    minY = Math.Min(minY, point.Y);
                }
                else
                {
                    maxY = Math.Max(maxY, point.Y);
                }
            }
        }

        /// <summary>
        /// Gets the extension of a field with just a radius given in scanner coordinates.
        /// Note: The returned instance is owned by the caller.
        /// </summary>
        /// <param name="radius">The radius of a circle describing the field extension.</param>
        /// <param name="beamMapping">The beammapping from where to calculate the field extension.</param>
        /// <returns></returns>
        public static RectangleD GetExtensionFromRadius(ushort radius, IBeamMapping beamMapping)
        {
            PointD start = PointD.Empty;
            if (beamMapping != null)
            {
                start = beamMapping.Convert2XY(beamMapping.FirstIdx, radius);
            }
            // The bottom edge is the Y of the first beam at this radius; with no mapping it is 0.
            // Example: radius 1000 with start.Y = -200 gives a rectangle from (-1000, -200) to
            // (1000, 1000).
            return Extension2Rect(-radius, radius, start.Y, radius);
        }

        /// <summary>
        /// Gets the global extension of the field in scanner coordinates.
        /// </summary>
        /// <param name="canvas"></param>
        /// <returns></returns>
        public virtual GlobalFieldLimits GetExtensionGlobal(ICanvas canvas)
        {
            return GetExtensionGlobal(m_PointsSI, canvas);
        }

        /// <summary>
        /// Gets the global extension of a point array in scanner coordinates.
        /// The angle parameter allows for fields rotated in the coordinate system.
        /// </summary>
        /// <param name="pointsSI">The points to get the extension from.</param>
        /// <param name="canvas"></param>
        /// <param name="angle">The angle of the field in the coordinate system.</param>
        public static GlobalFieldLimits GetExtensionGlobal(PointD[] pointsSI, ICanvas canvas, double angle = 0.0)
        {
            PointD maxX = new PointD();
            PointD maxY = new PointD();
            PointD minX = new PointD();
            PointD minY = new PointD();

            // A null array returns null here, unlike GetExtension, which returns a rectangle at
            // the origin.
            if (pointsSI == null)
            {
                return null;
            }

            double r = angle * Math.PI / 180.0;
            foreach (PointD pSI in pointsSI)
            {
                PointD point = PointD.Empty;
                point.X = Math.Cos(r) * pSI.X - Math.Sin(r) * pSI.Y;
                point.Y = Math.Sin(r) * pSI.X + Math.Cos(r) * pSI.Y;
                // Round-trips each point through viewport coordinates, so the limits are snapped
                // to pixel resolution in general coordinates.
                point = canvas.TransformVP2GeneralE(canvas.TransformE2VP(point));
                if (point.X < 0)
                {
                    minX.X = Math.Min(minX.X, point.X);
                    // Also records the other coordinate of the extreme point. On ties the later
                    // point wins, and if no point goes past 0 that coordinate stays 0.
                    if (minX.X == point.X)
                    {
                        minX.Y = point.Y;
                    }
                }
                else
                {
                    maxX.X = Math.Max(maxX.X, point.X);
                    if (maxX.X == point.X)
                    {
                        maxX.Y = point.Y;
                    }
                }
                if (point.Y < 0)
                {
                    minY.Y = Math.Min(minY.Y, point.Y);
                    if (minY.Y == point.Y)
                    {
                        minY.X = point.X;
                    }
                }
                else
                {
                    maxY.Y = Math.Max(maxY.Y, point.Y);
                    if (maxY.Y == point.Y)
                    {
                        maxY.X = point.X;
                    }
                }
            }
            return new GlobalFieldLimits(maxX, maxY, minX, minY);
        }
    }
}
