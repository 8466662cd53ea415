/*
 * Reads reflector area parameter sets from the "Config" model data service and draws each area as
 * a dashed sector outline on a canvas. ReflectorAreas.Load walks nested parameter sets and builds
 * one ReflectorArea per matching set. Each ReflectorArea turns its start and stop angles and its
 * min and max distances into four corner points in SI coordinates. TransformSI2VP must then map
 * those points into viewport coordinates and derive the arc rectangles and angles before Draw
 * renders two radial lines and up to two arcs. The Visible flag gates loading, transforming and
 * drawing, and toggling it reloads the areas and repaints the canvas.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Telnelin.Geometric;
using Telnelin.Parameter;
using Telnelin.FieldEditor;
using Telnelin.FieldEditor.Utils;

namespace Telnelin.RS6045.FieldEditorImpl
{
    public class ReflectorArea
    {
        /// <summary>
        /// Scale applied to raw angle values before they are treated as degrees; for example, a
        /// stored 450 becomes 45.0 degrees.
        /// </summary>
        internal const double AngleFactor = 1.0 / 10.0;

        private IParameterSet m_reflAreaSet = null;
        private double m_startAngle = 0;
        private double m_stopAngle = 0;
        private uint m_minDistSI = 0;
        private uint m_maxDistSI = 0;
        /// <summary>
        /// "Left" points lie on the start-angle ray and "Right" points lie on the stop-angle ray,
        /// each at the min and at the max distance.
        /// </summary>
        private PointD m_pMinLeftSI = PointD.Empty;
        private PointD m_pMaxLeftSI = PointD.Empty;
        private PointD m_pMinRightSI = PointD.Empty;
        private PointD m_pMaxRightSI = PointD.Empty;
        private PointD m_pMinLeftVP = PointD.Empty;
        private PointD m_pMaxLeftVP = PointD.Empty;
        private PointD m_pMinRightVP = PointD.Empty;
        private PointD m_pMaxRightVP = PointD.Empty;
        /// <summary>
        /// Corners of the axis-aligned square around the origin with side 2 × distance, mapped to
        /// VP; they stay Empty when that distance is 0, and Draw then skips that arc.
        /// </summary>
        private PointD m_pTopLeftMaxVP = PointD.Empty;
        private PointD m_pBottomRightMaxVP = PointD.Empty;
        private PointD m_pTopLeftMinVP = PointD.Empty;
        private PointD m_pBottomRightMinVP = PointD.Empty;
        /// <summary>
        /// Arc start and sweep in degrees, in the form Graphics.DrawArc takes them.
        /// </summary>
        private double m_startAngleVP = 0;
        private double m_sweepAngleVP = 0;

        public ReflectorArea(IParameterSet reflAreaSet)
        {
            m_reflAreaSet = reflAreaSet;
            Load(reflAreaSet);
        }

        /// <summary>
        /// Zeroes all state so that any parameter absent from the set keeps a 0 or Empty value.
        /// </summary>
        private void Reset()
        {
            m_startAngle = 0;
            m_stopAngle = 0;
            m_minDistSI = 0;
            m_maxDistSI = 0;

            m_pMinLeftSI = PointD.Empty;
            m_pMaxLeftSI = PointD.Empty;
            m_pMinRightSI = PointD.Empty;
            m_pMaxRightSI = PointD.Empty;

            m_pMinLeftVP = PointD.Empty;
            m_pMaxLeftVP = PointD.Empty;
            m_pMinRightVP = PointD.Empty;
            m_pMaxRightVP = PointD.Empty;

            m_pTopLeftMaxVP = PointD.Empty;
            m_pBottomRightMaxVP = PointD.Empty;
            m_pTopLeftMinVP = PointD.Empty;
            m_pBottomRightMinVP = PointD.Empty;

            m_startAngleVP = 0;
            m_sweepAngleVP = 0;
        }

        private void Load(IParameterSet reflAreaSet)
        {
            double dAngle = 0;
            Reset();

            // Parameters are matched by ID item name and unknown names are ignored; if a name
            // repeats, the last value wins.
            foreach (var param in reflAreaSet.Parameters)
            {
                switch (param.ID.Item)
                {
                    case "ReflAreaStartAngle":
                        dAngle = param.Data.GetLookup().LookFor<LongData>().Value * AngleFactor;
                        // The raw value is scaled by AngleFactor to degrees, converted to radians,
                        // then passed through ConvertFromTelnelinAngle into the angle form
                        // PolarPoint.Convert2XY uses.
                        m_startAngle = PolarPointTelnelin.ConvertFromTelnelinAngle(ConvertAngle.Deg2Rad(dAngle));
                        break;
                    case "ReflAreaStopAngle":
                        dAngle = param.Data.GetLookup().LookFor<LongData>().Value * AngleFactor;
                        m_stopAngle = PolarPointTelnelin.ConvertFromTelnelinAngle(ConvertAngle.Deg2Rad(dAngle));
                        break;
                    case "ReflAreaMinDist":
                        m_minDistSI = (uint)(param.Data.GetLookup().LookFor<LongData>().Value);
                        break;
                    case "ReflAreaMaxDist":
                        m_maxDistSI = (uint)(param.Data.GetLookup().LookFor<LongData>().Value);
                        break;
                }
            }

            // Each ray gets a near point and a far point at the same angle; when both distances
            // are 0, all four points coincide.
            m_pMaxLeftSI = PolarPoint.Convert2XY(m_maxDistSI, m_startAngle);
            m_pMinLeftSI = PolarPoint.Convert2XY(m_minDistSI, m_startAngle);

            m_pMaxRightSI = PolarPoint.Convert2XY(m_maxDistSI, m_stopAngle);
            m_pMinRightSI = PolarPoint.Convert2XY(m_minDistSI, m_stopAngle);
        }

        /// <summary>
        /// Must run after Load and again whenever the transform changes, because Draw reads only
        /// the VP fields.
        /// </summary>
        public void TransformSI2VP(ITransformVP transformVP)
        {
            m_pMaxLeftVP = transformVP.TransformE2VP(m_pMaxLeftSI);
            m_pMinLeftVP = transformVP.TransformE2VP(m_pMinLeftSI);

            m_pMaxRightVP = transformVP.TransformE2VP(m_pMaxRightSI);
            m_pMinRightVP = transformVP.TransformE2VP(m_pMinRightSI);

            // The square from (-d, d) to (d, -d) bounds the circle of radius d around the SI
            // origin, so its transformed corners give the ellipse that DrawArc traces.
            if (m_maxDistSI > 0)
            {
                m_pTopLeftMaxVP = transformVP.TransformE2VP(new PointD(-m_maxDistSI, m_maxDistSI));
                m_pBottomRightMaxVP = transformVP.TransformE2VP(new PointD(m_maxDistSI, -m_maxDistSI));
            }
            else
            {
                m_pTopLeftMaxVP = PointD.Empty;
                m_pBottomRightMaxVP = PointD.Empty;
            }

            if (m_minDistSI > 0)
            {
                m_pTopLeftMinVP = transformVP.TransformE2VP(new PointD(-m_minDistSI, m_minDistSI));
                m_pBottomRightMinVP = transformVP.TransformE2VP(new PointD(m_minDistSI, -m_minDistSI));
            }
            else
            {
                m_pTopLeftMinVP = PointD.Empty;
                m_pBottomRightMinVP = PointD.Empty;
            }

            // The SI origin, taken as PointD.Empty, is mapped to VP so that the ray angles are
            // measured about the arc centre.
            PointD pOriginSI = PointD.Empty;
            PointD pOriginVP = PointD.Empty;
            pOriginVP = transformVP.TransformE2VP(pOriginSI);

            // The Y difference is negated so angles count counter-clockwise on a downward-growing
            // y axis. For example, a point 10 pixels straight above the origin gives Atan2(10, 0)
            // = π/2, so m_startAngleVP becomes -90, which DrawArc reads as straight up.
            double angleMaxLeftRad = System.Math.Atan2(-(m_pMaxLeftVP.Y - pOriginVP.Y), (m_pMaxLeftVP.X - pOriginVP.X));
            double angleMaxRightRad = System.Math.Atan2(-(m_pMaxRightVP.Y - pOriginVP.Y), (m_pMaxRightVP.X - pOriginVP.X));

            m_startAngleVP = -ConvertAngle.Rad2Deg(angleMaxLeftRad);

            // The sweep runs clockwise from the left ray to the right ray and is wrapped into [0,
            // 2π). For example, left at 30° and right at 60° gives -30°, which becomes 330°; equal
            // angles give a sweep of 0.
            double sweepAngleVPRad = angleMaxLeftRad - angleMaxRightRad;
            if (sweepAngleVPRad < 0)
                sweepAngleVPRad += 2 * System.Math.PI;
            m_sweepAngleVP = ConvertAngle.Rad2Deg(sweepAngleVPRad);
        }

        /// <summary>
        /// Draws each ray segment from min to max, then the outer and inner arcs; any exception
        /// thrown while drawing is caught and ignored.
        /// </summary>
        public void Draw(Graphics g, ColorTable colorTable)
        {
            try
            {
                using (Pen pen = new Pen(colorTable.GetColor("ReflectorLine"), 2.0f))
                {
                    pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                    pen.LineJoin = System.Drawing.Drawing2D.LineJoin.Bevel;

                    g.DrawLine(pen, m_pMinLeftVP.ToPointF(), m_pMaxLeftVP.ToPointF());
                    g.DrawLine(pen, m_pMinRightVP.ToPointF(), m_pMaxRightVP.ToPointF());

                    if (!m_pTopLeftMaxVP.IsEmpty && !m_pBottomRightMaxVP.IsEmpty)
                    {
                        // Min and Abs normalise the rectangle because the transform may reverse
                        // the corner order, for example by flipping the y axis.
                        g.DrawArc(pen, (float)Math.Min(m_pTopLeftMaxVP.X, m_pBottomRightMaxVP.X),
                                         (float)Math.Min(m_pTopLeftMaxVP.Y, m_pBottomRightMaxVP.Y),
                                         (float)Math.Abs(m_pBottomRightMaxVP.X - m_pTopLeftMaxVP.X),
                                         (float)Math.Abs(m_pBottomRightMaxVP.Y - m_pTopLeftMaxVP.Y),
                                         (float)m_startAngleVP, (float)m_sweepAngleVP);
                    }

                    if (!m_pTopLeftMinVP.IsEmpty && !m_pBottomRightMinVP.IsEmpty)
                    {
                        g.DrawArc(pen, (float)Math.Min(m_pTopLeftMinVP.X, m_pBottomRightMinVP.X),
                                         (float)Math.Min(m_pTopLeftMinVP.Y, m_pBottomRightMinVP.Y),
                                         (float)Math.Abs(m_pBottomRightMinVP.X - m_pTopLeftMinVP.X),
                                         (float)Math.Abs(m_pBottomRightMinVP.Y - m_pTopLeftMinVP.Y),
                                         (float)m_startAngleVP, (float)m_sweepAngleVP);
                    }
                }
            }
            catch (Exception)
            {
            }
        }
    }

    /// <summary>
    /// Holds the reflector areas of the current configuration and passes transform and draw calls
    /// to each of them, but only while Visible is true.
    /// </summary>
    public class ReflectorAreas
    {
        private ICanvas m_canvas = null;
        private Telnelin.Services.Lookup m_lookup = null;
        private Telnelin.ModelDataService.IModelDataService m_configService = null;

        private List<ReflectorArea> m_areas = new List<ReflectorArea>(4);

        protected bool m_visible = false;
        /// <summary>
        /// Setting a different value reloads the areas (setting false leaves the list empty) and
        /// invalidates the canvas; setting the same value does nothing.
        /// </summary>
        public bool Visible
        {
            get { return m_visible; }
            set
            {
                if (m_visible != value)
                {
                    m_visible = value;
                    Load();
                    m_canvas.Invalidate();
                }
            }
        }

        /// <summary>
        /// With a null lookup no config service is found, so Load always leaves the list empty.
        /// </summary>
        public ReflectorAreas(Telnelin.Services.Lookup lookup, ICanvas canvas)
        {
            m_canvas = canvas;
            m_lookup = lookup;
            if (m_lookup != null)
            {
                m_configService = Telnelin.ModelDataService.ModelServiceSelector.LookFor(m_lookup, "Config");
            }
        }

        /// <summary>
        /// Clears the list first, so a hidden view or missing configuration leaves no stale areas.
        /// </summary>
        public void Load()
        {
            m_areas.Clear();
            if (m_configService == null || !m_visible)
            { 
                return;
            }

            // Fixed ID of the parent set under which reflector sets are searched; if that set is
            // missing, no areas are loaded.
            IParameterSet ApplicationSettings = m_configService.GetParameterSetById("R:1[1].CModAset:1[1]");
            if (ApplicationSettings == null)
            {
                return;
            }
            // Two-level query: first the child sets whose path has a ReflModASet instance index of
            // at least 0, then their child sets with a ReflAreaSet instance index of at least 0.
            // Each match becomes a ReflectorArea that reads its parameters in its constructor. The
            // query is lazy, so Count() and ToArray() each run it, and the stored areas are the
            // ones built by ToArray.
            IEnumerable<ReflectorArea> reflAreas = from reflModASet in ApplicationSettings.ParameterSets
                                                   where reflModASet.ID.Path.GetInstance("ReflModASet") >= 0
                                                   from reflAreaSet in reflModASet.ParameterSets
                                                   where reflAreaSet.ID.Path.GetInstance("ReflAreaSet") >= 0
                                                   select new ReflectorArea(reflAreaSet);

            if (reflAreas != null && reflAreas.Count() > 0)
                m_areas.AddRange(reflAreas.ToArray());

            // The canvas acts as the ITransformVP here, so newly loaded areas get VP coordinates
            // before the next paint.
            TransformSI2VP(m_canvas);
        }

        /// <summary>
        /// Hidden areas are neither transformed nor kept, since Load clears the list when Visible
        /// is false.
        /// </summary>
        public void TransformSI2VP(ITransformVP transformVP)
        {
            if (!m_visible)
            {
                return;
            }

            foreach(var reflector in m_areas)
            {
                reflector.TransformSI2VP(transformVP);
            }
        }

        /// <summary>
        /// Each area draws with the same Graphics and color table, in load order.
        /// </summary>
        public void Draw(Graphics g, ColorTable colorTable)
        {
            if (!m_visible)
            {
                return;
            }

            foreach(var reflector in m_areas)
            {
                reflector.Draw(g, colorTable);
            }
        }    
    }
}
