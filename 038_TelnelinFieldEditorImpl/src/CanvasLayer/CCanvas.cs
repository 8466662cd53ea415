/*
 * Hosts a WinForms drawing surface that maps a field's world coordinates onto a zoomable,
 * scrollable pixel canvas. The device and mounting orientations choose among mirrored,
 * axis-swapped or 45°/135° rotated mappings. The zoom factors and the axis limits supplied by
 * FieldEditorCB fix the canvas size in pixels, and the viewport offset picks the part of that
 * canvas the control shows, with the attached scroll bars mirroring that offset. Orientation,
 * polar-layer, callback, resize and zoom changes end in UpdateAfterVPChange, which clamps the
 * offset, recomputes the axis scale through the callback, rebuilds the shared grid path, resyncs
 * the scroll bars, raises UpdateScale and invalidates. Scrolling and dragging take a lighter path
 * that only rebuilds the grid path, raises UpdateScale and repaints. Painting draws the draw
 * handler's first layer, then the grid path, then its second layer.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Telnelin.FieldEditor;
using Telnelin.FieldEditorImpl.CoordinateLayer;
using Telnelin.Geometric;

namespace Telnelin.FieldEditorImpl.CanvasLayer
{
    public sealed class CCanvas : UserControl, ICanvas
    {
        /// <summary>
        /// Raised at the end of every CreateKoordLayer call, with this canvas passed as the
        /// ITransformVP argument.
        /// </summary>
        public event Action<ITransformVP> VPSettingsChanged;

        /// <summary>
        /// Carries the vertical and horizontal FieldScaleInfo; the scroll handlers pass null for
        /// the axis that did not move, so handlers must accept a null on either side.
        /// </summary>
        public event EventHandler<ScaleEventArgs> UpdateScale;
        /// <summary>
        /// Builds the ScaleEventArgs only when a handler is attached; both arguments are passed
        /// through as given, including null.
        /// </summary>
        private void OnUpdateScale(FieldScaleInfo scaleInfoVert, FieldScaleInfo scaleInfoHorz)
        {
            if (this.UpdateScale != null)
            {
                ScaleEventArgs scaleEventArgs = new ScaleEventArgs(scaleInfoVert, scaleInfoHorz);

                this.UpdateScale(this, scaleEventArgs);
            }
        }

        public event EventHandler<MouseStateChangedEventArgs> MouseStateChanged;
        /// <summary>
        /// Raises MouseStateChanged only when at least one handler is subscribed, wrapping the new
        /// state in MouseStateChangedEventArgs.
        /// </summary>
        private void FireMouseStateChanged(eMouseState mouseState)
        {
            if (this.MouseStateChanged != null)
            {
                this.MouseStateChanged(this, new MouseStateChangedEventArgs(mouseState));
            }
        }

        private eMouseState m_mouseState;
        public eMouseState MouseState
        {
            get { return this.m_mouseState; }
            // Unlike the orientation setters, this raises MouseStateChanged on every assignment,
            // even when the new state equals the current one.
            set
            {
                this.m_mouseState = value;
                this.FireMouseStateChanged(this.m_mouseState);
            }
        }

        private eDeviceOrientation m_orientation;
        public eDeviceOrientation Orientation
        {
          get => this.m_orientation;
          // Assigning the current value returns at once; a new value runs ShowWholeArea, so the
          // zoom is refitted to the control and the offset, scale, grid and scroll bars are all
          // recomputed for the new mapping.
          set
          {
            if (this.m_orientation == value)
              return;
            this.m_orientation = value;
            this.ShowWholeArea();
          }
        }

        private eMountingOrientation m_mountingOrientation;
        public eMountingOrientation MountingOrientation
        {
          get => this.m_mountingOrientation;
          // Same pattern as Orientation: a real change refits the whole field through
          // ShowWholeArea, because every transform branches on the mounting orientation.
          set
          {
            if (this.m_mountingOrientation == value)
              return;
            this.m_mountingOrientation = value;
            this.ShowWholeArea();
          }
        }

        /// <summary>
        /// The flag has no field of its own: it is true exactly when a PolarLayer instance exists.
        /// </summary>
        public bool ShowPolarLayer
        {
          get
          {
            if (this.m_polarLayer != null)
              return true;
            return false;
          }
          // Turning it on creates the layer only if none exists; turning it off drops the
          // instance. In both cases UpdateAfterVPChange rebuilds the grid path, so the polar
          // overlay appears or disappears at the next paint.
          set
          {
            if (this.ShowPolarLayer == value)
              return;
            if (value)
            {
              if (this.m_polarLayer == null)
                this.m_polarLayer = new CoordinateLayer.PolarLayer(this);
            }
            else
              this.m_polarLayer = null;
            this.UpdateAfterVPChange();
          }
        }

        /// <summary>
        /// True only while ShowWholeArea or ShowWholeArea2D runs; CheckCanvasSize then forces both
        /// axes to the control size even when the computed canvas is already larger.
        /// </summary>
        private bool m_bFitToSize;
        /// <summary>
        /// Forwarded to the zoom factors object; the canvas keeps no copy of its own.
        /// </summary>
        public bool ZoomProportional
        {
            get { return this.m_zoomFactors.ZoomProportional; }
            set { this.m_zoomFactors.ZoomProportional = value; }
        }

        /// <summary>
        /// Filled through ref by the callback's CalcAchsenTeilung in CalcKoordLayer, then handed to
        /// the coordinate layers and to UpdateScale listeners.
        /// </summary>
        private FieldScaleInfo m_scaleInfoVert;
        public FieldScaleInfo ScaleInfoVert
        {
            get { return this.m_scaleInfoVert; }
        }

        private FieldScaleInfo m_scaleInfoHorz;
        public FieldScaleInfo ScaleInfoHorz
        {
            get { return this.m_scaleInfoHorz; }
        }

        private System.Windows.Forms.ScrollBar m_horzScrollBar;
        public System.Windows.Forms.ScrollBar HorzScrollBar
        {
            // A null value is ignored and keeps any previous bar. Each non-null assignment
            // subscribes _horzScrollBar_Scroll to that bar's Scroll event.
            set
            {
                if (value != null)
                {
                    this.m_horzScrollBar = value;
                    this.m_horzScrollBar.Scroll += new ScrollEventHandler(this._horzScrollBar_Scroll);
                }
            }
        }

        private System.Windows.Forms.ScrollBar m_vertScrollBar;
        public System.Windows.Forms.ScrollBar VertScrollBar
        {
            // Same as HorzScrollBar for the vertical bar: null is ignored, otherwise
            // _vertScrollBar_Scroll is attached to the bar's Scroll event.
            set
            {
                if (value != null)
                {
                    this.m_vertScrollBar = value;
                    this.m_vertScrollBar.Scroll += new ScrollEventHandler(this._vertScrollBar_Scroll);
                }
            }
        }

        /// <summary>
        /// Pixel position within the canvas of the control's upper-left corner. CheckVPOffset keeps
        /// it between 0 and the canvas size minus the control size, or at 0 when the canvas is
        /// smaller.
        /// </summary>
        private Point m_offsetVP;
        /// <summary>
        ///  Gets or sets the coordinates of the upper-left corner of the viewport.
        /// </summary>
        public Point OffsetVP
        {
            get { return this.m_offsetVP; }
            // Only stores the point; clamping, scroll-bar sync and repaint happen in
            // UpdateAfterVPChange, not here.
            set { this.m_offsetVP = value; }
        }

        /// <summary>
        /// A single path object created once in the constructor. CreateKoordLayer resets and
        /// refills it, and OnPaint strokes it with the grid color.
        /// </summary>
        private GraphicsPath m_koordPath;
        /// <summary>
        /// Gets the graphics path describing the coordinate system.
        /// </summary>
        public GraphicsPath KoordPath
        {
            get { return this.m_koordPath; }
        }

        /// <summary>
        /// Pixel size of the whole field at the current zoom. CalcCanvasSize computes it, and
        /// CheckCanvasSize may replace an axis with the control size minus one.
        /// </summary>
        private Size m_canvasSize;
        /// <summary>
        /// Gets the size of the canvas.
        /// </summary>
        public Size CanvasSize
        {
            get { return this.m_canvasSize; }
        }

        /// <summary>
        /// Pixels per world unit for each axis. ConvertE2Pixel multiplies by Horizontal.Value or
        /// Vertical.Value, and CheckCanvasSize, FitZoom2Rect and the zoom steps rewrite them.
        /// </summary>
        private ZoomFactors m_zoomFactors;
        /// <summary>
        ///  Gets the zoom factors.
        /// </summary>
        public IZoomFactors ZoomFactors
        {
            get { return this.m_zoomFactors; }
        }

        private IFieldEditorCB m_fieldEditorCB;
        /// <summary>
        /// Sets reference to a class that implements ifieldeditorcb.
        /// </summary>
        public IFieldEditorCB FieldEditorCB
        {
            get { return this.m_fieldEditorCB; }
            // A null callback is ignored. Otherwise the scroll bars are taken from the callback
            // before UpdateAfterVPChange runs, so the first UpdateScrollbars call already sees
            // them.
            set
            {
                if (value != null)
                {
                    this.m_fieldEditorCB = value;
                    this.VertScrollBar = this.m_fieldEditorCB.VScrollBar;
                    this.HorzScrollBar = this.m_fieldEditorCB.HScrollBar;
                    this.UpdateAfterVPChange();
                }
            }
        }

        private Color m_gridColor;
        /// <summary>
        ///  Gets or sets the color of the grid.
        /// </summary>
        public Color GridColor
        {
            get { return this.m_gridColor; }
            set { this.m_gridColor = value; }
        }

        /// <summary>
        /// The Cartesian layer draws the grid for Up, Right, Down and Left; the general layer
        /// covers every other orientation (see CreateKoordLayer).
        /// </summary>
        public KarthesianLayer m_karthesianLayer;
        public GeneralLayer m_generalnLayer;

        /// <summary>
        /// Null means the polar overlay is off; ShowPolarLayer creates and drops it.
        /// </summary>
        private PolarLayer m_polarLayer;

        /// <summary>
        /// Optional. OnPaint skips both of its drawing layers while this is null.
        /// </summary>
        IDrawHandler m_drawHandler;

        /// <summary>
        /// Gets or sets reference to a object of DrawHandler.
        /// </summary>
        public IDrawHandler DrawHandler
        {
            get { return this.m_drawHandler; }
            set { this.m_drawHandler = value; }
        }


        private IdentTip m_identTip;
        public IdentTip IdentTip  
        {
            get 
            {
                // Created on first read and reused afterwards, so each canvas owns at most one
                // IdentTip.
                if (this.m_identTip == null)
                {
                    this.m_identTip = new IdentTip();
                }
                
                return this.m_identTip; 
            }
        }

        public int rotationAngle;

        internal CCanvas()
        {
            // Fields and both coordinate layers are created before any property that could call
            // UpdateAfterVPChange, because CreateKoordLayer dereferences the path, the scale infos
            // and the layers.
            this.m_canvasSize = Size.Empty;
            this.m_offsetVP = Point.Empty;
            this.m_koordPath = new GraphicsPath();

            this.m_scaleInfoVert = new FieldScaleInfo();
            this.m_scaleInfoHorz = new FieldScaleInfo();
            this.m_zoomFactors = new ZoomFactors();
            this.m_karthesianLayer = new CoordinateLayer.KarthesianLayer(this);
            this.m_generalnLayer = new CoordinateLayer.GeneralLayer(this);

            this.ContextMenuStrip = new System.Windows.Forms.ContextMenuStrip();

            // The back color is also what OnPaint clears to, since OnPaintBackground does nothing.
            this.BackColor = Color.FromArgb(162, 165, 169);
            this.m_gridColor = Color.FromArgb(239, 239, 239);
            this.Margin = Padding.Empty;
            this.Padding = Padding.Empty;
            this.Dock = System.Windows.Forms.DockStyle.None;
            // UserPaint with AllPaintingInWmPaint sends all drawing through OnPaint, and optimized
            // double buffering draws into an off-screen buffer first, so the per-frame Clear does
            // not show as flicker.
            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.UserPaint | 
                ControlStyles.SupportsTransparentBackColor | 
                ControlStyles.AllPaintingInWmPaint | 
                ControlStyles.OptimizedDoubleBuffer, true);
            this.UpdateStyles();
        
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // CCanvas
            // 
            this.Name = "CCanvas";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Passt Zoomfaktor so an, dass die Gesamte Fläche sichtbar wird.
        /// </summary>
        public void ShowWholeArea()
        {
            // m_bFitToSize is set only for the UpdateCanvasSize call, so CheckCanvasSize fits both
            // axes to the control and then TakeMaxValue is applied. The flag is cleared before
            // UpdateAfterVPChange clamps the offset and redraws.
            this.m_bFitToSize = true;
            this.UpdateCanvasSize();
            this.m_bFitToSize = false;

            this.UpdateAfterVPChange();
        }

        /// <summary>
        /// Passt Zoomfaktor so an, dass die Gesamte Fläche sichtbar wird.
        /// Bezieht sich dabei nur auf die zwei Dimensionen für die Verarbeitung der Pixel.
        /// </summary>
        public void ShowWholeArea2D()
        {
            // Identical to ShowWholeArea except that UpdateCanvasSize2D applies TakeMinValue
            // instead of TakeMaxValue after fitting.
            this.m_bFitToSize = true;
            this.UpdateCanvasSize2D();
            this.m_bFitToSize = false;

            this.UpdateAfterVPChange();
        }

        /// <summary>
        /// Wandelt Koordinaten vom dem FieldEditorenineheiten(eValue) in Bildpunkte(pValue) um.
        /// </summary>
        /// <param name="eValue">Wert im FieldEditorenkoordinatenkoordinatensystem.</param>
        /// <param name="zoomFaktor">Zoomfaktor.</param>
        public double ConvertE2Pixel(double eValue, double zoomFaktor)
        {
            // Multiplies by the zoom factor: 12.5 world units at zoom 4 give 50 pixels.
            return eValue * zoomFaktor;
        }

        /// <summary>
        /// Wandelt Koordinaten vom Pixel in FieldEditorenineheiten um.
        /// </summary>
        /// <param name="pValue">Wert in Pixel.</param>
        /// <param name="zoomFaktor">Zoomfaktor.</param>
        public double ConvertPixel2E(double pValue, double zoomFaktor)
        {
            // Divides by the zoom factor: 50 pixels at zoom 4 give 12.5 units. With double
            // arithmetic, a zoom of 0 yields infinity or NaN instead of throwing.
            return pValue / zoomFaktor;
        }

        /// <summary>
        /// Wandelt die Canvaskoordinaten(pValue) in das FieldEditorenkoordinatesystem(eValue) um.
        /// (Das 'Weltkoordinaten'-System) 
        /// </summary>
        /// <param name="pValue">Die zu transformierenden Pixelkoordinaten im Control CCanvas.</param>
        /// <param name="eValue">[out] Die resultierenden Koordinaten im FieldEditorenkoordinatenkoordinatensystem.</param>
        public void TransformCanvas2E(PointD pValue, ref PointD eValue)
        {
            // Without a callback there are no axis limits, so eValue is left exactly as passed in.
            if (this.m_fieldEditorCB == null)
                return;

            PointD pt = PointD.Empty;
            double theta = 0;

            // Each branch first divides by the zoom factors and then shifts, mirrors or swaps axes
            // by the absolute axis limits. The rotated orientations also turn the result by theta.
            switch (m_mountingOrientation)
            {
                case eMountingOrientation.Top:
                    switch (m_orientation)
                    {
                        case eDeviceOrientation.Up:
                            eValue.X = this.ConvertPixel2E(pValue.X, this.m_zoomFactors.Horizontal.Value);
                            eValue.Y = this.ConvertPixel2E(pValue.Y, this.m_zoomFactors.Vertical.Value);
                            // Top/Up example: XMin −10, YMax 5, zoom 2, pixel (40, 6) → (20, 3) →
                            // X 20−10 = 10, Y 3−5 = −2, negated to 2, because pixel Y grows
                            // downward while world Y grows upward.
                            eValue.X -= Math.Abs(this.m_fieldEditorCB.AxisLimits.XMin);
                            eValue.Y -= Math.Abs(this.m_fieldEditorCB.AxisLimits.YMax);
                            eValue.Y *= -1;
                            break;
                        case eDeviceOrientation.Right:
                            eValue.X = this.ConvertPixel2E(pValue.X, this.m_zoomFactors.Horizontal.Value);
                            eValue.Y = this.ConvertPixel2E(pValue.Y, this.m_zoomFactors.Vertical.Value);
                            // Right: world X counts down from |XMax| as pixel X grows, and world Y
                            // is pixel Y minus |YMin| with no flip. With XMax 10, YMin −5, zoom 2,
                            // pixel (4, 6) gives (8, −2).
                            eValue.X = Math.Abs(this.m_fieldEditorCB.AxisLimits.XMax) - eValue.X;
                            eValue.Y = eValue.Y - Math.Abs(this.m_fieldEditorCB.AxisLimits.YMin);
                            break;
                        case eDeviceOrientation.Left:
                            pt.X = this.ConvertPixel2E(pValue.X, this.m_zoomFactors.Horizontal.Value);
                            pt.Y = this.ConvertPixel2E(pValue.Y, this.m_zoomFactors.Vertical.Value);
                            // Left swaps axes: pixel Y drives world X, offset by |XMin|, and pixel
                            // X drives world Y, offset by |YMin|.
                            eValue.X = -(Math.Abs(this.m_fieldEditorCB.AxisLimits.XMin) - pt.Y);
                            eValue.Y = pt.X - Math.Abs(this.m_fieldEditorCB.AxisLimits.YMin);
                            break;
                        case eDeviceOrientation.Down:
                            pt.X = this.ConvertPixel2E(pValue.X, this.m_zoomFactors.Horizontal.Value);
                            pt.Y = this.ConvertPixel2E(pValue.Y, this.m_zoomFactors.Vertical.Value);
                            // Down also swaps axes, but counts both values down from the upper
                            // limits: X from |XMax| along pixel Y, Y from |YMax| along pixel X.
                            eValue.X = Math.Abs(this.m_fieldEditorCB.AxisLimits.XMax) - pt.Y;
                            eValue.Y = Math.Abs(this.m_fieldEditorCB.AxisLimits.YMax) - pt.X;
                            break;
                        case eDeviceOrientation.XbYpZb:
                            // The diagonal orientations undo the Top/Up mapping into pt and then
                            // rotate pt by theta. Each theta here has the opposite sign of the
                            // angle TransformE2Canvas uses for the same case, so the two rotations
                            // cancel.
                            theta = -Math.PI / 4;
                            pt.X = this.ConvertPixel2E(pValue.X, this.m_zoomFactors.Horizontal.Value);
                            pt.Y = this.ConvertPixel2E(pValue.Y, this.m_zoomFactors.Vertical.Value);
                            pt.X -= Math.Abs(this.m_fieldEditorCB.AxisLimits.XMin);
                            pt.Y -= Math.Abs(this.m_fieldEditorCB.AxisLimits.YMax);
                            pt.Y *= -1;
                            // Standard 2D rotation: for theta −π/4, pt (1, 0) becomes about
                            // (0.707, −0.707).
                            eValue.X = Math.Cos(theta) * pt.X - Math.Sin(theta) * pt.Y;
                            eValue.Y = Math.Sin(theta) * pt.X + Math.Cos(theta) * pt.Y;  
                            break;
                        case eDeviceOrientation.XbYmZb:
                            theta = Math.PI / 4;
                            pt.X = this.ConvertPixel2E(pValue.X, this.m_zoomFactors.Horizontal.Value);
                            pt.Y = this.ConvertPixel2E(pValue.Y, this.m_zoomFactors.Vertical.Value);
                            pt.X -= Math.Abs(this.m_fieldEditorCB.AxisLimits.XMin);
                            pt.Y -= Math.Abs(this.m_fieldEditorCB.AxisLimits.YMax);
                            pt.Y *= -1;
                            eValue.X = Math.Cos(theta) * pt.X - Math.Sin(theta) * pt.Y;
                            eValue.Y = Math.Sin(theta) * pt.X + Math.Cos(theta) * pt.Y;
                            break;
                        case eDeviceOrientation.YbZbXm:
                            theta = 3 * Math.PI / 4;
                            pt.X = this.ConvertPixel2E(pValue.X, this.m_zoomFactors.Horizontal.Value);
                            pt.Y = this.ConvertPixel2E(pValue.Y, this.m_zoomFactors.Vertical.Value);
                            pt.X -= Math.Abs(this.m_fieldEditorCB.AxisLimits.XMin);
                            pt.Y -= Math.Abs(this.m_fieldEditorCB.AxisLimits.YMax);
                            pt.Y *= -1;
                            eValue.X = Math.Cos(theta) * pt.X - Math.Sin(theta) * pt.Y;
                            eValue.Y = Math.Sin(theta) * pt.X + Math.Cos(theta) * pt.Y;
                            break;
                        case eDeviceOrientation.YbZbXb:
                            theta = -3 * Math.PI / 4;
                            pt.X = this.ConvertPixel2E(pValue.X, this.m_zoomFactors.Horizontal.Value);
                            pt.Y = this.ConvertPixel2E(pValue.Y, this.m_zoomFactors.Vertical.Value);
                            pt.X -= Math.Abs(this.m_fieldEditorCB.AxisLimits.XMin);
                            pt.Y -= Math.Abs(this.m_fieldEditorCB.AxisLimits.YMax);
                            pt.Y *= -1;
                            eValue.X = Math.Cos(theta) * pt.X - Math.Sin(theta) * pt.Y;
                            eValue.Y = Math.Sin(theta) * pt.X + Math.Cos(theta) * pt.Y;
                            break;
                    }
                    break;
                // Bottom mounting mirrors the horizontal world direction relative to Top; for
                // example, in Up the X term is |XMin| minus the unzoomed pixel X.
                case eMountingOrientation.Bottom:
                    switch (m_orientation)
                    {
                        case eDeviceOrientation.Up:
                            eValue.X = this.ConvertPixel2E(pValue.X, this.m_zoomFactors.Horizontal.Value);
                            eValue.Y = this.ConvertPixel2E(pValue.Y, this.m_zoomFactors.Vertical.Value);
                            // Bottom/Up example: XMin −10, zoom 2, pixel X 40 → 20 → −(20 − 10) =
                            // −10, whereas Top/Up gives +10 for the same pixel.
                            eValue.X = -(eValue.X - Math.Abs(this.m_fieldEditorCB.AxisLimits.XMin));
                            eValue.Y -= Math.Abs(this.m_fieldEditorCB.AxisLimits.YMax);
                            eValue.Y *= -1;
                            break;
                        case eDeviceOrientation.Right:
                            eValue.X = this.ConvertPixel2E(pValue.X, this.m_zoomFactors.Horizontal.Value);
                            eValue.Y = this.ConvertPixel2E(pValue.Y, this.m_zoomFactors.Vertical.Value);
                            eValue.X = -(Math.Abs(this.m_fieldEditorCB.AxisLimits.XMax) - eValue.X);
                            eValue.Y = eValue.Y - Math.Abs(this.m_fieldEditorCB.AxisLimits.YMin);
                            break;
                        case eDeviceOrientation.Left:
                            pt.X = this.ConvertPixel2E(pValue.X, this.m_zoomFactors.Horizontal.Value);
                            pt.Y = this.ConvertPixel2E(pValue.Y, this.m_zoomFactors.Vertical.Value);
                            eValue.X = Math.Abs(this.m_fieldEditorCB.AxisLimits.XMin) - pt.Y;
                            eValue.Y = pt.X - Math.Abs(this.m_fieldEditorCB.AxisLimits.YMin);
                            break;
                        case eDeviceOrientation.Down:
                            pt.X = this.ConvertPixel2E(pValue.X, this.m_zoomFactors.Horizontal.Value);
                            pt.Y = this.ConvertPixel2E(pValue.Y, this.m_zoomFactors.Vertical.Value);
                            eValue.X = -(Math.Abs(this.m_fieldEditorCB.AxisLimits.XMax) - pt.Y);
                            eValue.Y = Math.Abs(this.m_fieldEditorCB.AxisLimits.YMax) - pt.X;
                            break;
                        case eDeviceOrientation.XbYpZb:
                            theta = Math.PI / 4;
                            pt.X = this.ConvertPixel2E(pValue.X, this.m_zoomFactors.Horizontal.Value);
                            pt.Y = this.ConvertPixel2E(pValue.Y, this.m_zoomFactors.Vertical.Value);
                            // As in the Top diagonal cases, but pt.X is first mirrored to |XMin|
                            // minus the unzoomed pixel X before the rotation.
                            pt.X = -(pt.X - Math.Abs(this.m_fieldEditorCB.AxisLimits.XMin));
                            pt.Y -= Math.Abs(this.m_fieldEditorCB.AxisLimits.YMax);
                            pt.Y *= -1;
                            eValue.X = Math.Cos(theta) * pt.X - Math.Sin(theta) * pt.Y;
                            eValue.Y = Math.Sin(theta) * pt.X + Math.Cos(theta) * pt.Y;
                            break;
                        case eDeviceOrientation.XbYmZb:
                            theta = -Math.PI / 4;
                            pt.X = this.ConvertPixel2E(pValue.X, this.m_zoomFactors.Horizontal.Value);
                            pt.Y = this.ConvertPixel2E(pValue.Y, this.m_zoomFactors.Vertical.Value);
                            pt.X = -(pt.X - Math.Abs(this.m_fieldEditorCB.AxisLimits.XMin));
                            pt.Y -= Math.Abs(this.m_fieldEditorCB.AxisLimits.YMax);
                            pt.Y *= -1;
                            eValue.X = Math.Cos(theta) * pt.X - Math.Sin(theta) * pt.Y;
                            eValue.Y = Math.Sin(theta) * pt.X + Math.Cos(theta) * pt.Y;
                            break;
                        case eDeviceOrientation.YbZbXm:
                            theta = -3 * Math.PI / 4;
                            pt.X = this.ConvertPixel2E(pValue.X, this.m_zoomFactors.Horizontal.Value);
                            pt.Y = this.ConvertPixel2E(pValue.Y, this.m_zoomFactors.Vertical.Value);
                            pt.X = -(pt.X - Math.Abs(this.m_fieldEditorCB.AxisLimits.XMin));
                            pt.Y -= Math.Abs(this.m_fieldEditorCB.AxisLimits.YMax);
                            pt.Y *= -1;
                            eValue.X = Math.Cos(theta) * pt.X - Math.Sin(theta) * pt.Y;
                            eValue.Y = Math.Sin(theta) * pt.X + Math.Cos(theta) * pt.Y;
                            break;
                        case eDeviceOrientation.YbZbXb:
                            theta = 3 * Math.PI / 4;
                            pt.X = this.ConvertPixel2E(pValue.X, this.m_zoomFactors.Horizontal.Value);
                            pt.Y = this.ConvertPixel2E(pValue.Y, this.m_zoomFactors.Vertical.Value);
                            pt.X = -(pt.X - Math.Abs(this.m_fieldEditorCB.AxisLimits.XMin));
                            pt.Y -= Math.Abs(this.m_fieldEditorCB.AxisLimits.YMax);
                            pt.Y *= -1;
                            eValue.X = Math.Cos(theta) * pt.X - Math.Sin(theta) * pt.Y;
                            eValue.Y = Math.Sin(theta) * pt.X + Math.Cos(theta) * pt.Y;
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// Wandelt die Koordinaten des FieldEditorensystems in die Canvaskoordinaten um.
        /// Beschreibt eine Spiegelung an der X-Achse.
        /// (Das 'Weltkoordinaten'-System)
        /// </summary>
        /// <param name="eValue">Die zu transformierenden Koordinaten im FieldEditorenkoordinatenkoordinatensystem.</param>
        /// <param name="pValue">[out] Die resultierenden Pixelkoordinaten im Control CCanvas.</param>
        public void TransformE2Canvas(PointD eValue, ref PointD pValue)
        {
            // Without a callback pValue is left untouched, so callers that start from PointD.Empty
            // get that empty point back.
            if (this.m_fieldEditorCB == null)
                return;

            PointD pt = PointD.Empty;
            double theta = 0;

            switch (this.m_mountingOrientation)
            {
                case eMountingOrientation.Top:
                    switch (m_orientation)
                    {
                        case eDeviceOrientation.Up:
                            // Top/Up example: XMin −10, YMax 5, zoom 2, world (10, 2) → X
                            // (10+10)·2 = 40, Y (2−5)·2 = −6, negated to pixel 6, which reverses
                            // the TransformCanvas2E Top/Up trace.
                            pValue.X = ConvertE2Pixel(eValue.X + Math.Abs(this.m_fieldEditorCB.AxisLimits.XMin), this.m_zoomFactors.Horizontal.Value);
                            pValue.Y = ConvertE2Pixel(eValue.Y - Math.Abs(this.m_fieldEditorCB.AxisLimits.YMax), this.m_zoomFactors.Vertical.Value);
                            pValue.Y *= -1;
                            break;
                        case eDeviceOrientation.Right:
                            pValue.X = ConvertE2Pixel(Math.Abs(this.m_fieldEditorCB.AxisLimits.XMax) - eValue.X, this.m_zoomFactors.Horizontal.Value);
                            pValue.Y = ConvertE2Pixel(eValue.Y + Math.Abs(this.m_fieldEditorCB.AxisLimits.YMin), this.m_zoomFactors.Vertical.Value);
                            break;
                        case eDeviceOrientation.Left:
                            // Left places world Y on the horizontal pixel axis using the
                            // horizontal zoom, and world X on the vertical pixel axis using the
                            // vertical zoom.
                            pValue.X = ConvertE2Pixel(eValue.Y + Math.Abs(this.m_fieldEditorCB.AxisLimits.YMin), this.m_zoomFactors.Horizontal.Value);
                            pValue.Y = ConvertE2Pixel(eValue.X + Math.Abs(this.m_fieldEditorCB.AxisLimits.XMin), this.m_zoomFactors.Vertical.Value);
                            break;
                        case eDeviceOrientation.Down:
                            // Down subtracts the upper limits and negates both results, which
                            // equals counting pixels down from |YMax| and |XMax|.
                            pValue.X = ConvertE2Pixel(eValue.Y - Math.Abs(this.m_fieldEditorCB.AxisLimits.YMax), this.m_zoomFactors.Horizontal.Value);
                            pValue.Y = ConvertE2Pixel(eValue.X - Math.Abs(this.m_fieldEditorCB.AxisLimits.XMax), this.m_zoomFactors.Vertical.Value);
                            pValue.X *= -1;
                            pValue.Y *= -1;
                            break;
                        case eDeviceOrientation.XbYpZb:
                            // The diagonal cases rotate the world point by theta first, then apply
                            // the Top/Up shift and Y flip to the rotated point.
                            theta = Math.PI / 4; // drehung um 45° nach links(gegen den Uhrzeigersinn)
                            pt.X = Math.Cos(theta) * eValue.X - Math.Sin(theta) * eValue.Y;
                            pt.Y = Math.Sin(theta) * eValue.X + Math.Cos(theta) * eValue.Y;
                            pValue.X = ConvertE2Pixel(pt.X + Math.Abs(this.m_fieldEditorCB.AxisLimits.XMin), this.m_zoomFactors.Horizontal.Value);
                            pValue.Y = ConvertE2Pixel(pt.Y - Math.Abs(this.m_fieldEditorCB.AxisLimits.YMax), this.m_zoomFactors.Vertical.Value);
                            pValue.Y *= -1;
                            break;
                        case eDeviceOrientation.XbYmZb:
                            theta = -Math.PI / 4; // drehung um 45° rechts(im Uhrzeigersinn)
                            pt.X = Math.Cos(theta) * eValue.X - Math.Sin(theta) * eValue.Y;
                            pt.Y = Math.Sin(theta) * eValue.X + Math.Cos(theta) * eValue.Y;
                            pValue.X = ConvertE2Pixel(pt.X + Math.Abs(this.m_fieldEditorCB.AxisLimits.XMin), this.m_zoomFactors.Horizontal.Value);
                            pValue.Y = ConvertE2Pixel(pt.Y - Math.Abs(this.m_fieldEditorCB.AxisLimits.YMax), this.m_zoomFactors.Vertical.Value);
                            pValue.Y *= -1;
                            break;
                        case eDeviceOrientation.YbZbXm:
                            theta = -3 * Math.PI / 4; // drehung um 225° links
                            pt.X = Math.Cos(theta) * eValue.X - Math.Sin(theta) * eValue.Y;
                            pt.Y = Math.Sin(theta) * eValue.X + Math.Cos(theta) * eValue.Y;
                            pValue.X = ConvertE2Pixel(pt.X + Math.Abs(this.m_fieldEditorCB.AxisLimits.XMin), this.m_zoomFactors.Horizontal.Value);
                            pValue.Y = ConvertE2Pixel(pt.Y - Math.Abs(this.m_fieldEditorCB.AxisLimits.YMax), this.m_zoomFactors.Vertical.Value);
                            pValue.Y *= -1;
                            break;
                        case eDeviceOrientation.YbZbXb:
                            theta = 3 * Math.PI / 4; // drehung um 225° nach rechts
                            pt.X = Math.Cos(theta) * eValue.X - Math.Sin(theta) * eValue.Y;
                            pt.Y = Math.Sin(theta) * eValue.X + Math.Cos(theta) * eValue.Y;
                            pValue.X = ConvertE2Pixel(pt.X + Math.Abs(this.m_fieldEditorCB.AxisLimits.XMin), this.m_zoomFactors.Horizontal.Value);
                            pValue.Y = ConvertE2Pixel(pt.Y - Math.Abs(this.m_fieldEditorCB.AxisLimits.YMax), this.m_zoomFactors.Vertical.Value);
                            pValue.Y *= -1;
                            break;
                    }
                    break;
                case eMountingOrientation.Bottom:
                    switch (m_orientation)
                    {
                        case eDeviceOrientation.Up:
                            // Bottom/Up mirrors X around |XMax|: with XMax 10 and zoom 2, world X
                            // 4 lands at pixel (10−4)·2 = 12.
                            pValue.X = ConvertE2Pixel(Math.Abs(this.m_fieldEditorCB.AxisLimits.XMax) - eValue.X, this.m_zoomFactors.Horizontal.Value);
                            pValue.Y = ConvertE2Pixel(eValue.Y - Math.Abs(this.m_fieldEditorCB.AxisLimits.YMax), this.m_zoomFactors.Vertical.Value);                            
                            pValue.Y *= -1;
                            break;
                        case eDeviceOrientation.Right:
                            pValue.X = ConvertE2Pixel(eValue.X + Math.Abs(this.m_fieldEditorCB.AxisLimits.XMin), this.m_zoomFactors.Horizontal.Value);
                            pValue.Y = ConvertE2Pixel(eValue.Y + Math.Abs(this.m_fieldEditorCB.AxisLimits.YMin), this.m_zoomFactors.Vertical.Value);
                            break;
                        case eDeviceOrientation.Left:
                            pValue.X = ConvertE2Pixel(eValue.Y + Math.Abs(this.m_fieldEditorCB.AxisLimits.YMin), this.m_zoomFactors.Horizontal.Value);
                            pValue.Y = ConvertE2Pixel(eValue.X - Math.Abs(this.m_fieldEditorCB.AxisLimits.XMax), this.m_zoomFactors.Vertical.Value);
                            pValue.Y *= -1;
                            break;
                        case eDeviceOrientation.Down:
                            pValue.X = ConvertE2Pixel(eValue.Y - Math.Abs(this.m_fieldEditorCB.AxisLimits.YMax), this.m_zoomFactors.Horizontal.Value);
                            pValue.Y = ConvertE2Pixel(eValue.X + Math.Abs(this.m_fieldEditorCB.AxisLimits.XMin), this.m_zoomFactors.Vertical.Value);
                            pValue.X *= -1;
                            break;
                        case eDeviceOrientation.XbYpZb:
                            theta = -Math.PI / 4; // drehung um 45° rechts(im Uhrzeigersinn)
                            pt.X = Math.Cos(theta) * eValue.X - Math.Sin(theta) * eValue.Y;
                            pt.Y = Math.Sin(theta) * eValue.X + Math.Cos(theta) * eValue.Y;
                            // Bottom diagonal cases rotate first and then measure pixel X from
                            // |XMax| downward, keeping the Bottom mirroring of the horizontal
                            // axis.
                            pValue.X = ConvertE2Pixel(Math.Abs(this.m_fieldEditorCB.AxisLimits.XMax) - pt.X, this.m_zoomFactors.Horizontal.Value); 
                            pValue.Y = ConvertE2Pixel(pt.Y - Math.Abs(this.m_fieldEditorCB.AxisLimits.YMax), this.m_zoomFactors.Vertical.Value);
                            pValue.Y *= -1;
                            break;
                        case eDeviceOrientation.XbYmZb:
                            theta = Math.PI / 4; // drehung um 45° nach links(gegen den Uhrzeigersinn)
                            pt.X = Math.Cos(theta) * eValue.X - Math.Sin(theta) * eValue.Y;
                            pt.Y = Math.Sin(theta) * eValue.X + Math.Cos(theta) * eValue.Y;
                            pValue.X = ConvertE2Pixel(Math.Abs(this.m_fieldEditorCB.AxisLimits.XMax) - pt.X, this.m_zoomFactors.Horizontal.Value);
                            pValue.Y = ConvertE2Pixel(pt.Y - Math.Abs(this.m_fieldEditorCB.AxisLimits.YMax), this.m_zoomFactors.Vertical.Value);
                            pValue.Y *= -1;
                            break;
                        case eDeviceOrientation.YbZbXm:
                            theta = 3 * Math.PI / 4; // drehung um 225° nach rechts
                            pt.X = Math.Cos(theta) * eValue.X - Math.Sin(theta) * eValue.Y;
                            pt.Y = Math.Sin(theta) * eValue.X + Math.Cos(theta) * eValue.Y;
                            pValue.X = ConvertE2Pixel(Math.Abs(this.m_fieldEditorCB.AxisLimits.XMax) - pt.X, this.m_zoomFactors.Horizontal.Value);
                            pValue.Y = ConvertE2Pixel(pt.Y - Math.Abs(this.m_fieldEditorCB.AxisLimits.YMax), this.m_zoomFactors.Vertical.Value);
                            pValue.Y *= -1;
                            break;
                        case eDeviceOrientation.YbZbXb:
                            theta = -3 * Math.PI / 4; // drehung um 225° links
                            pt.X = Math.Cos(theta) * eValue.X - Math.Sin(theta) * eValue.Y;
                            pt.Y = Math.Sin(theta) * eValue.X + Math.Cos(theta) * eValue.Y;
                            pValue.X = ConvertE2Pixel(Math.Abs(this.m_fieldEditorCB.AxisLimits.XMax) - pt.X, this.m_zoomFactors.Horizontal.Value);
                            pValue.Y = ConvertE2Pixel(pt.Y - Math.Abs(this.m_fieldEditorCB.AxisLimits.YMax), this.m_zoomFactors.Vertical.Value);
                            pValue.Y *= -1;
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// Wandelt die Koordinaten vom Canvaskoordinatenkoordinatensystem in das Viewportkoordinatenkoordinatensystem um.
        /// </summary>
        /// <param name="p">[in/out] Die Koordinaten oder Punkte im Canvaskoordinatenkoordinatensystem.</param>
        public void TransformCanvas2VP(PointD p)
        {
            // Subtracts the viewport offset: canvas pixel (700, 350) with offset (600, 300)
            // becomes viewport pixel (100, 50).
            p.Offset(-this.m_offsetVP.X, -this.m_offsetVP.Y);
          }

        /// <summary>
        /// Wandelt die Koordinaten vom Viewportkoordinatenkoordinatensystem in das Canvaskoordinatenkoordinatensystem um.
        /// </summary>
        /// <param name="p">[in/out] Die Koordinaten oder Punkte im Viewportkoordinatenkoordinatensystem.</param>
        public void TransformVP2Canvas(PointD p)
        {
            // Adds the viewport offset back: viewport (100, 50) with offset (600, 300) becomes
            // canvas (700, 350).
            p.Offset(this.m_offsetVP.X, this.m_offsetVP.Y);
          }

        /// <summary>
        /// Wandelt FieldEditorenkoordinaten in Viewportkoordinaten.
        /// Beschreibt eine Spiegelung an der X-Achse.
        /// </summary>
        /// <param name="eValue">Der FieldEditorenkoordinatenwert</param>
        /// <returns>Die umgerechneten Pixelkoordinaten im Viewportkoordinatenkoordinatensystem.</returns>
        public PointD TransformE2VP(PointD eValue)
        {
            // Starts from an empty point, fills it with canvas pixels through the
            // orientation-aware mapping, shifts it by the viewport offset, and returns it.
            PointD p = PointD.Empty;
            this.TransformE2Canvas(eValue, ref p);
            this.TransformCanvas2VP(p);
            return p;
        }
    
        /// <summary>
        /// Like TransformE2VP, but uses the orientation-independent Top/Up mapping in
        /// TransformGeneralE2Canvas.
        /// </summary>
        public PointD TransformGeneralE2VP(PointD eValue)
        {
            PointD p = PointD.Empty;
            this.TransformGeneralE2Canvas(eValue, ref p);
            this.TransformCanvas2VP(p);
            return p;
        }

        public void TransformGeneralE2Canvas(PointD eValue, ref PointD pValue)
        {
            // Always uses the Top/Up formula, whatever the orientation. It reads AxisLimits
            // directly, so FieldEditorCB must already be assigned.
            pValue.X = this.ConvertE2Pixel(eValue.X + Math.Abs(this.m_fieldEditorCB.AxisLimits.XMin), this.m_zoomFactors.Horizontal.Value);
            pValue.Y = this.ConvertE2Pixel(eValue.Y - Math.Abs(this.m_fieldEditorCB.AxisLimits.YMax), this.m_zoomFactors.Vertical.Value);
            pValue.Y *= -1;
        }

        /// <summary>
        /// Wandelt Viewportkoordinaten in FieldEditorenkoordinaten.
        /// </summary>
        /// <param name="pValue">Die Viewportkoordinaten zur Umrechnung.</param>
        /// <returns>die umgerechneten FieldEditorenkoordinatenkoordinaten.</returns>
        public PointD TransformVP2E(PointD pValue)
        {
            // TransformVP2Canvas is applied to pValue itself, and the shifted point is then
            // converted to world units by the orientation-aware mapping.
            PointD p = PointD.Empty;
            this.TransformVP2Canvas(pValue);
            this.TransformCanvas2E(pValue, ref p);
            return p;
        }

        public PointD TransformVP2GeneralE(PointD pValue)
        {
            PointD p = PointD.Empty;
            this.TransformVP2Canvas(pValue);
            if (this.m_fieldEditorCB != null)
            {
                // Reverses the general mapping: with XMin −10, YMax 5 and zoom 2, canvas (40, 6)
                // gives X 20−10 = 10 and Y −(3−5) = 2. Without a callback the empty point is
                // returned.
                p.X = this.ConvertPixel2E(pValue.X, this.m_zoomFactors.Horizontal.Value) - Math.Abs(this.m_fieldEditorCB.AxisLimits.XMin);
                p.Y = -(this.ConvertPixel2E(pValue.Y, this.m_zoomFactors.Vertical.Value) - Math.Abs(this.m_fieldEditorCB.AxisLimits.YMax));
            }

            return p;
        }

        /// <summary>
        /// Berechnet von einem FieldEditorenkoordinatenwert einen FieldEditorenkoordinatenwert.
        /// </summary>
        /// <param name="p">Der FieldEditorenkoordinatenwert -> wird umgerechnet.</param>
        /// <returns>Der umgerechnete FieldEditorenkoordinatenwert.</returns>
        public PointD TransformGeneralE2E(PointD p)
        {
            // Re-expresses a point given in the general (unrotated) system in the current
            // orientation's system, going through viewport pixels so both mappings share one zoom
            // and offset.
            PointD val = this.TransformGeneralE2VP(p);

            return this.TransformVP2E(val);
        }

        /// <summary>
        /// Berechnet von einem FieldEditorenkoordinatenwert einen FieldEditorenkoordinatenwert.
        /// </summary>
        /// <param name="p">Der FieldEditorenkoordinatenwert -> wird umgerechnet.</param>
        /// <returns>Der umgerechnete FieldEditorenkoordinatenwert.</returns>
        public PointD TransformE2GeneralE(PointD p)
        {
            // The reverse path: orientation-aware world → viewport pixels → general world
            // coordinates.
            PointD val = this.TransformE2VP(p);

            return this.TransformVP2GeneralE(val);
        }

        /// <summary>
        /// Aktualisiert alle Scrollbarinformationen.
        /// Eine Änderung des Zoomfaktors, der Größe des Controls oder dem Koordinatensystems
        /// wird von den Scrollbars in allen Eigenschaften aktualisiert.
        /// </summary>
        public void UpdateScrollbars()
        {
            // A page is one control width, so LargeChange equals Width and Maximum equals the
            // canvas width. When the control is at least as wide as the canvas, the bar is
            // disabled.
            if (this.m_horzScrollBar != null)
            {
                // The value range starts at 0, matching the lowest offset CheckVPOffset allows.
                m_horzScrollBar.Minimum = 0;
                //der Bereich für den OffsetH soll die Breite des Controls groß sein.
                //Wenn die Breite des Controls kleiner ist: wird angezeigt, dass die Scrollbar nicht aktiv ist
                m_horzScrollBar.LargeChange = this.Width;
                // Integer division: a 400-pixel-wide control gives a LargeChange of 400 and a
                // SmallChange of 40.
                m_horzScrollBar.SmallChange = m_horzScrollBar.LargeChange / 10;
                //es wird die Breite des Canvas für den Vergleich benötigt
                m_horzScrollBar.Maximum = this.m_canvasSize.Width;

                // Zuweisung der Benutzereingabe
                if (m_offsetVP.X > 0)
                    m_horzScrollBar.Value = m_offsetVP.X;
                else
                    m_horzScrollBar.Value = 0;

                //Darstellung
                if (this.Width >= this.m_canvasSize.Width)
                    m_horzScrollBar.Enabled = false;
                else
                    m_horzScrollBar.Enabled = true;

            }

            //vertikale Scrollbar                                
            if (this.m_vertScrollBar != null)
            {
                // The vertical bar is set up like the horizontal one, using Height and the canvas
                // height.
                m_vertScrollBar.Minimum = 0;
                m_vertScrollBar.LargeChange = this.Height;
                m_vertScrollBar.SmallChange = m_vertScrollBar.LargeChange / 10;
                // WinForms throws when Value lies outside Minimum..Maximum; UpdateAfterVPChange
                // runs CheckVPOffset first, so the offset assigned below lies within 0..canvas
                // height.
                m_vertScrollBar.Maximum = this.m_canvasSize.Height;

                //Zuweisung der Benutzereingaben
                if (m_offsetVP.Y > 0)
                    m_vertScrollBar.Value = m_offsetVP.Y;
                else
                    m_vertScrollBar.Value = 0;

                //Darstellung
                if (this.Height >= this.m_canvasSize.Height)
                {
                    // Disabled when the whole canvas height fits inside the control, because
                    // nothing can be scrolled.
                    m_vertScrollBar.Enabled = false;
                }
                else
                {
                    m_vertScrollBar.Enabled = true;
                }

            }
        }

        /// <summary>
        /// Diese Methode fängt das Ergebnis der Horizontalen Scrollbar ab.
        /// Entweder durch pfeile links oder rechts oder Scrollbar greifen und verschieben.
        /// </summary>
        /// <param name="sender">Die Scrollbar die das Ergebnis sendet.</param>
        /// <param name="e">OffsetHorz-Argument.</param>        
        public void _horzScrollBar_Scroll(object sender, ScrollEventArgs e)
        {
            // The new scroll value becomes the horizontal offset directly, without CheckVPOffset.
            // The grid path is rebuilt for the new position, only the horizontal scale info is
            // reported (vertical passed as null), and Refresh repaints immediately.
            this.m_offsetVP.X = e.NewValue;
            this.CreateKoordLayer();
            this.OnUpdateScale(null, m_scaleInfoHorz);
            this.Refresh();
        }

        public void _vertScrollBar_Scroll(object sender, ScrollEventArgs e)
        {
            // Vertical counterpart: sets the Y offset, rebuilds the grid, reports only the
            // vertical scale info and repaints synchronously.
            this.m_offsetVP.Y = e.NewValue;
            this.CreateKoordLayer();
            this.OnUpdateScale(m_scaleInfoVert, null);
            this.Refresh();
        }



        /// <summary>
        ///  Aktualisiert das Control nach einem Draggen
        /// </summary>
        public void UpdateAfterVPMoving()
        {
            //  Die Scrollleisten werden aktualisiert -> wichtig wenn am Rand ziehen

            // überprüft ob die voriege Position gleich der aktuellen ist
            // wenn nicht: Offset wird gesetzt, wenn ja: es wird keine Änderung durchgeführt

            //OffsetHorz
            if (this.m_offsetVP.X != m_horzScrollBar.Value)
            {
                // Both scroll bars are dereferenced without a check here, so they must be assigned
                // before this runs. The offset is copied in unclamped and must already lie within
                // each bar's range.
                m_horzScrollBar.Value = m_offsetVP.X;
            }

            //OffsetVert
            if (this.m_offsetVP.Y != m_vertScrollBar.Value)
            {
                // Writes to Value only when the offset differs from the bar's current value.
                m_vertScrollBar.Value = m_offsetVP.Y;
            }

            // das Koordinatenkreuz wird aktualisiert
            CreateKoordLayer();         

            // ViewPort wird aktualisiert
            this.Refresh();
            // Unlike UpdateAfterVPChange, the axis division is not recomputed here. Both scale
            // infos are reported after the synchronous repaint.
            OnUpdateScale(this.m_scaleInfoVert, this.m_scaleInfoHorz);
        }

        /// <summary>
        /// Berechnet die Fläche des Canvas im Fieldkoordinatensystem.
        /// Dabei wird auch die Spezielle Ausrichtung des Controls berücksichtigt.
        /// </summary>
        public void UpdateCanvasSize()
        {
            // Needs the callback's axis limits; without them the canvas size keeps its last value.
            if (this.m_fieldEditorCB == null)
                return;

            // HVPointD takes the field's width and height plus the orientation, and its HSiValue
            // and VSiValue give the world extents placed on the horizontal and vertical pixel
            // axes.
            HVPointD pt = new HVPointD(new PointD(this.m_fieldEditorCB.AxisLimits.Width, this.m_fieldEditorCB.AxisLimits.Height), this.m_orientation);
            this.CalcCanvasSize(pt);
            // First pass uses the current zoom. If CheckCanvasSize had to enlarge an axis or fit
            // mode is on, the zoom factors go through TakeMaxValue and the size is recomputed from
            // the adjusted zoom.
            if (this.CheckCanvasSize(pt) == false)
            {
                this.m_zoomFactors.TakeMaxValue();
                this.CalcCanvasSize(pt);
            }
        }

        /// <summary>
        /// Berechnet die Fläche des Canvas im Fieldkoordinatensystem.
        /// Dabei wird auch die Spezielle Ausrichtung des Controls berücksichtigt.
        /// Bezieht sich dabei nur auf die zwei Dimensionen für die Verarbeitung der Pixel.
        /// </summary>
        public void UpdateCanvasSize2D()
        {
            if (this.m_fieldEditorCB == null)
                return;

            HVPointD pt = new HVPointD(new PointD(this.m_fieldEditorCB.AxisLimits.Width, this.m_fieldEditorCB.AxisLimits.Height), this.m_orientation);
            this.CalcCanvasSize(pt);
            if (this.CheckCanvasSize(pt) == false)
            {
                // Same two-pass sizing as UpdateCanvasSize, but the fallback adjusts the zoom
                // factors with TakeMinValue.
                this.m_zoomFactors.TakeMinValue();
                this.CalcCanvasSize(pt);
            }
        }

        private void CalcCanvasSize(HVPointD pBottomRight)
        {
            // Extent times zoom, rounded to whole pixels. Math.Round rounds halves to even by
            // default, so 25 units at zoom 2.5 (62.5) give 62 pixels.
            m_canvasSize.Width = Convert.ToInt32(Math.Round(pBottomRight.HSiValue * this.ZoomFactors.Horizontal.Value, 0));
            m_canvasSize.Height = Convert.ToInt32(Math.Round(pBottomRight.VSiValue * this.ZoomFactors.Vertical.Value, 0));
        }

        private bool CheckCanvasSize(HVPointD pBottomRight)
        {
            // Returns false if either axis was forced to the control size, telling the caller that
            // the zoom factors changed and the size must be recomputed.
            bool result = true;

            // An axis smaller than the control, or any axis in fit mode, is set to the control
            // size minus one, and its zoom is derived from that: a 401-pixel-wide control and
            // extent 20 give width 400 and zoom 20.
            if (m_canvasSize.Width < this.Width || this.m_bFitToSize)
            {
                m_canvasSize.Width = this.Width - 1;
                this.m_zoomFactors.Horizontal.Value = m_canvasSize.Width / pBottomRight.HSiValue;
                result = false;
            }

            if (m_canvasSize.Height < this.Height || this.m_bFitToSize)
            {
                // The same rule for height: a canvas shorter than the control, or fit mode, sets
                // the vertical zoom from Height − 1 divided by the vertical extent.
                m_canvasSize.Height = this.Height - 1;
                this.m_zoomFactors.Vertical.Value = m_canvasSize.Height / pBottomRight.VSiValue;
                result = false;
            }

            return result;
        }

        public RectangleD GetDisplayRectSI()
        {
            // Converts the viewport's upper-left and lower-right canvas corners to world units.
            // Both points start from the offset, and the second is moved by the control size.
            PointD viewportOrigin = new PointD(this.m_offsetVP);
            PointD pxViewportSize = new PointD(this.m_offsetVP);
            pxViewportSize.Offset(this.Width, this.Height);
            PointD originSI = PointD.Empty;
            PointD endSI = PointD.Empty;
            
            this.TransformCanvas2E(viewportOrigin, ref originSI);
            this.TransformCanvas2E(pxViewportSize, ref endSI);

            // Orientation can mirror or swap axes, so either corner may hold the smaller value.
            // Min and max are taken per axis, and rectWidth and rectHeight temporarily hold the
            // maxima.
            double rectX = Math.Min(originSI.X, endSI.X);
            double rectWidth = Math.Max(originSI.X, endSI.X);
            double rectY = Math.Min(originSI.Y, endSI.Y);
            double rectHeight = Math.Max(originSI.Y, endSI.Y);

            RectangleD rectSI = new RectangleD(rectX, rectY);
            // Turns the stored maxima into extents: world X from −3 to 7 gives X −3 and width 10.
            rectSI.Width = rectWidth - rectSI.X;
            rectSI.Height = rectHeight - rectSI.Y;

            return rectSI;
        }

        public void FitZoom2Rect(RectangleD rect)
        {
            // Zoom per axis is the control size divided by the rectangle's extent on that pixel
            // axis, with HVPointD swapping extents for turned orientations. TakeMinValue then
            // adjusts the pair before the canvas is resized.
            HVPointD pt = new HVPointD(new PointD(rect.Width, rect.Height), this.m_orientation);
            this.m_zoomFactors.Horizontal.Value = this.Width / pt.HSiValue;
            this.m_zoomFactors.Vertical.Value = this.Height / pt.VSiValue;
            this.m_zoomFactors.TakeMinValue();

            // Resizes the canvas for the new zoom; this may raise an axis zoom again if the canvas
            // would be smaller than the control.
            UpdateCanvasSize();

            PointD ptConst = PointD.Empty;
            // With world Y growing upward, (X, Y + Height) is the rectangle's upper-left world
            // corner, the anchor mapped to canvas pixels.
            PointD ptSource = new PointD(rect.X, rect.Y + rect.Height);
            // The four axis-aligned orientations use the orientation-aware mapping; the diagonal
            // ones use the general Top/Up mapping, matching the general grid layer drawn for them.
            if (this.m_orientation == eDeviceOrientation.Up || this.m_orientation == eDeviceOrientation.Right ||
                this.m_orientation == eDeviceOrientation.Down || this.m_orientation == eDeviceOrientation.Left)
                this.TransformE2Canvas(ptSource, ref ptConst);
            else
                this.TransformGeneralE2Canvas(ptSource, ref ptConst);

            // The anchor is converted to an integer Point because the offset is stored in whole
            // pixels.
            Point pCConst = ptConst.ToPoint();
                        
            // The anchor ends up at a different screen corner depending on orientation. When it
            // maps to a right or bottom edge, the control width or height is subtracted so the
            // rectangle starts at the viewport's edge.
            switch (this.m_mountingOrientation)
            {
                case eMountingOrientation.Top:
                    switch (this.m_orientation)
                    {
                        case eDeviceOrientation.Right:
                            // Top/Right flips both axes, so the anchor is the rectangle's
                            // lower-right pixel: with anchor (900, 700) and a 400×300 control, the
                            // offset becomes (500, 400).
                            this.m_offsetVP.Y = pCConst.Y - this.Height;
                            this.m_offsetVP.X = pCConst.X - this.Width;
                            break;
                        case eDeviceOrientation.Down:
                            this.m_offsetVP.Y = pCConst.Y - this.Height;
                            this.m_offsetVP.X = pCConst.X;
                            break;
                        case eDeviceOrientation.Left:
                            this.m_offsetVP.Y = pCConst.Y;
                            this.m_offsetVP.X = pCConst.X - this.Width;
                            break;
                        case eDeviceOrientation.Up:
                        case eDeviceOrientation.XbYpZb:
                        case eDeviceOrientation.XbYmZb:
                        case eDeviceOrientation.YbZbXm:
                        case eDeviceOrientation.YbZbXb:
                            this.m_offsetVP.Y = pCConst.Y;
                            this.m_offsetVP.X = pCConst.X;
                            break;
                    }
                    break;
                case eMountingOrientation.Bottom:
                    switch (this.m_orientation)
                    {
                        case eDeviceOrientation.Right:
                            this.m_offsetVP.Y = pCConst.Y - this.Height;
                            this.m_offsetVP.X = pCConst.X;
                            break;
                        case eDeviceOrientation.Down:                        
                        case eDeviceOrientation.XbYpZb:
                        case eDeviceOrientation.XbYmZb:
                        case eDeviceOrientation.YbZbXm:
                        case eDeviceOrientation.YbZbXb:
                            this.m_offsetVP.Y = pCConst.Y;
                            this.m_offsetVP.X = pCConst.X;
                            break;
                        case eDeviceOrientation.Left:
                            this.m_offsetVP.Y = pCConst.Y - this.Height;
                            this.m_offsetVP.X = pCConst.X - this.Width;
                            break;
                        case eDeviceOrientation.Up:
                            this.m_offsetVP.Y = pCConst.Y;
                            this.m_offsetVP.X = pCConst.X - this.Width;
                            break;
                    }
                    break;
            }

            // Clamps the computed offset into the canvas, then rebuilds scale, grid and scroll
            // bars and redraws.
            this.UpdateAfterVPChange();
        }

        /// <summary>
        /// Hilfsmethode für das Zoomem mit einem konstanten Wert der sich aus FieldEditorenkoordinaten berechnet.
        /// </summary>
        /// <param name="pConst">Der konstante Wert.</param>
        /// <param name="pTConst">Der bisherige Wert als Viewportkoordinaten des konstanten Wertes.</param>
        public void ZoomWithConstVP(PointD pConst, Point pTConst)
        {
            //die neue Canvasgroesse muss ermittelt werden, um den konstanten Wert zu
            //berechnen.
            this.UpdateCanvasSize();

            //jetzt muss um den konstanten eValue der konstante pValue von eValue berechnet
            //werden
            PointD val = PointD.Empty;
            // The canvas size is recomputed for the new zoom first, because the world point's
            // canvas pixel depends on that zoom.
            this.TransformE2Canvas(pConst, ref val);
            Point pCConst = val.ToPoint();

            // Chooses the offset that puts the fixed world point back under the same viewport
            // pixel: canvas (900, 500) and viewport (200, 150) give offset (700, 350). The
            // clamping in UpdateAfterVPChange can still move it near the canvas edges.
            m_offsetVP.X = pCConst.X - pTConst.X;
            m_offsetVP.Y = pCConst.Y - pTConst.Y;
            this.UpdateAfterVPChange();
        }

        /// <summary>
        /// Überprüft den Offsetpunkt, dass keine leeren Bereiche im Canvas enthalten sind.
        /// </summary>
        public void CheckVPOffset()
        {
            //X

            //überprüfen, dass beim Zoom-Vorgang keine zu große Verschiebung im Viewport entsteht
            //Daraus würden sich leere weiße Bereiche für das Canvaselelement ergeben

            if (m_canvasSize.Width < m_offsetVP.X + this.Width)
                m_offsetVP.X = m_canvasSize.Width - this.Width;


            //überprüfen, dass beim ZoomVorgang kein negativer Offset entsteht
            //Daraus würden sich ebenfalls leere weiße Bereiche für das Canvaselement ergeben

            if (m_offsetVP.X < 0)
                m_offsetVP.X = 0;


            //Y

            //überprüfen, dass beim Zoom-Vorgang keine zu große Verschiebung im Viewport entsteht
            //Daraus würden sich leere weiße Bereiche für das Canvaselelement ergeben
            if (m_canvasSize.Height < m_offsetVP.Y + this.Height)
                m_offsetVP.Y = m_canvasSize.Height - this.Height;

            //überprüfen, dass beim ZoomVorgang kein negativer Offset entsteht
            //Daraus würden sich ebenfalls leere weiße Bereiche für das Canvaselement ergeben
            if (m_offsetVP.Y < 0)
            {
                // The upper clamp runs before the lower one, so a canvas narrower than the control
                // ends at 0: canvas 300, control 400, offset 50 → 300−400 = −100 → 0. With canvas
                // 1000, control 400 and offset 700, X becomes 600.
                m_offsetVP.Y = 0;
            }
        }

        /// <summary>
        /// Order matters: the offset is clamped before the scroll bars receive it as Value, and the
        /// axis division is recomputed before UpdateScale reports it. Invalidate only queues a
        /// repaint.
        /// </summary>
        public void UpdateAfterVPChange()
        {
            this.CheckVPOffset();
            this.CalcKoordLayer();
            this.UpdateScrollbars();

            this.OnUpdateScale(m_scaleInfoVert, m_scaleInfoHorz);

            this.Invalidate();
        }

        /// <summary>
        /// Berechnet die herfestellten Koordinatensysteme neu
        /// </summary>
        public void CalcKoordLayer()
        {
            if (this.m_fieldEditorCB == null)
                return;

            // The callback computes the axis divisions for the current zoom factors and writes
            // them into both scale infos by ref; the grid path is then rebuilt from them.
            this.m_fieldEditorCB.CalcAchsenTeilung(this.m_zoomFactors.Horizontal.Value, ref this.m_scaleInfoHorz, this.m_zoomFactors.Vertical.Value, ref this.m_scaleInfoVert);
            this.CreateKoordLayer();
        }

        public void CreateKoordLayer()
        {
            // The shared path is cleared and rebuilt, never replaced, so holders of KoordPath see
            // the new grid.
            m_koordPath.Reset();

            // Up, Right, Down and Left use the Cartesian grid; the diagonal orientations use the
            // general grid.
            if (this.m_orientation == eDeviceOrientation.Up ||
                this.m_orientation == eDeviceOrientation.Right ||
                this.m_orientation == eDeviceOrientation.Down ||
                this.m_orientation == eDeviceOrientation.Left)
            {
                this.m_karthesianLayer.CreateLayer(ref m_koordPath, ref this.m_scaleInfoHorz, ref m_scaleInfoVert);
            }
            else
            {
                this.m_generalnLayer.CreateLayer(ref m_koordPath, ref this.m_scaleInfoHorz, ref m_scaleInfoVert);
            }

            // The polar grid is appended to the same path, so OnPaint draws it with the same pen
            // in one call.
            if (m_polarLayer != null)
                m_polarLayer.CreateLayer(ref m_koordPath, m_scaleInfoHorz, m_scaleInfoVert);

            //fire Event
            if (this.VPSettingsChanged != null)
                this.VPSettingsChanged(this);
        }

        protected override void OnResize(EventArgs e)
        {
            // Recomputes the canvas size with the current zoom, which may raise zoom to fill the
            // new size, then clamps the offset and redraws.
            base.OnResize(e);

            this.UpdateCanvasSize();
            this.UpdateAfterVPChange();
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);

            // Takes focus when the pointer enters so the control receives keyboard events and, in
            // WinForms, mouse wheel messages.
            if (!this.Focused)
                this.Focus();
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {         
            // The world point under the cursor is captured before the zoom step changes, since
            // TransformVP2E depends on the current zoom; ZoomWithConstVP then puts that point back
            // under the cursor.
            PointD eConst = this.TransformVP2E(e.Location);
            // Only a positive delta zooms in; a zero or negative delta takes the decrement step.
            if (e.Delta > 0)
            {
                this.m_zoomFactors.IncrementStep();
            }
            else
            {
                m_zoomFactors.DecrementStep();
            }
            this.ZoomWithConstVP(eConst, e.Location);
        }

        public void IncrementZoom()
        { 
            // Zooms around the control's center. Integer division means a 401-pixel width centers
            // at 200.
            Point pMitte = new Point(this.Width / 2, this.Height / 2);
            PointD eConst = this.TransformVP2E(pMitte);

            this.m_zoomFactors.IncrementStep();
            this.ZoomWithConstVP(eConst, pMitte);
        }

        public void DecrementZoom()
        {
            // Same as IncrementZoom but steps the zoom down, still keeping the world point at the
            // center fixed.
            Point pMitte = new Point(this.Width / 2, this.Height / 2);
            PointD eConst = this.TransformVP2E(pMitte);

            this.m_zoomFactors.DecrementStep();
            this.ZoomWithConstVP(eConst, pMitte);    
        }

        public void Zoom(double magnificationRatio)
        {
          // Like IncrementZoom, but passes magnificationRatio to IncrementStep instead of taking
          // the default step.
          Point point = new Point(this.Width / 2, this.Height / 2);
          PointD eConst = this.TransformVP2E(point);
          this.m_zoomFactors.IncrementStep(magnificationRatio);
          this.ZoomWithConstVP(eConst, point);
        }

        #region ICanvas Members

        /// <summary>
        /// Left empty so nothing paints the background outside OnPaint, which clears with BackColor
        /// itself.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs pe)
        {
        }

        /// <summary>
        /// Controlspezifisches Painting der ChildLayer(Koordinatensysteme und ExternVisualElemente)
        /// </summary>
        /// <param name="e">Übergabeparameter von Winforms.</param>
        /// 
        protected override void OnPaint(PaintEventArgs e)
        {
            try
            {
                // Clears the whole surface first, because the background step above draws nothing.
                e.Graphics.Clear(this.BackColor);

                #region Layer 1

                if (m_drawHandler != null)
                {
                    m_drawHandler.DrawLayer1(e.Graphics);
                    // Resets the transform after the handler draws, so any transform it set does
                    // not move the grid drawn next.
                    e.Graphics.ResetTransform();
                }

                #endregion

                #region Grid

                // The pen is created per paint from the grid color and released by the using
                // block.
                using (Pen p = new Pen(this.m_gridColor))
                {
                    e.Graphics.DrawPath(p, this.m_koordPath);
                }

                #endregion

                #region Layer 2

                if (m_drawHandler != null)
                {
                    m_drawHandler.DrawLayer2(e.Graphics);
                    e.Graphics.ResetTransform();
                }

                #endregion
            }
            catch (Exception ex)
            {
                // Any exception from drawing is shown in an error message box over this control,
                // with the resource caption, instead of propagating out of OnPaint.
                MessageBox.Show(this, ex.ToString(), Properties.Resources.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        #region IUpdateVP Members

        void IUpdateVP.Invalidate()
        {
            // Explicit interface members forward to the control's own Invalidate, PointToClient
            // and PointToScreen.
            this.Invalidate();
        }

        Point IUpdateVP.PointToClient(Point p)
        {
            return this.PointToClient(p);
        }

        Point IUpdateVP.PointToScreen(Point p)
        {
            return this.PointToScreen(p);
        }

        #endregion

        #region IVPSettings Members

        int IVPSettings.Width
        {
            // Exposes the control's current client width and height as read-only viewport
            // settings.
            get { return this.Width; }
        }

        int IVPSettings.Height
        {
            get { return this.Height; }
        }

        #endregion

        #region ICanvasEvents Members

        event MouseEventHandler ICanvasEvents.MouseClick
        {
            // The interface events add and remove handlers directly on the control's own mouse and
            // key events, so subscribers get the standard WinForms arguments.
            add { this.MouseClick += value; }
            remove { this.MouseClick -= value; }
        }

        event MouseEventHandler ICanvasEvents.MouseMove
        {
            add { this.MouseMove += value; }
            remove { this.MouseMove -= value; }
        }

        event MouseEventHandler ICanvasEvents.MouseDown
        {
            add { this.MouseDown += value; }
            remove { this.MouseDown -= value; }
        }

        event MouseEventHandler ICanvasEvents.MouseUp
        {
            add { this.MouseUp += value; }
            remove { this.MouseUp -= value; }
        }

        event KeyPressEventHandler ICanvasEvents.KeyPress
        {
            add { this.KeyPress += value; }
            remove { this.KeyPress -= value; }
        }

        event KeyEventHandler ICanvasEvents.KeyDown
        {
            add { this.KeyDown += value; }
            remove { this.KeyDown -= value; }
        }

        #endregion
    }

}
