/*
 * Builds the grid lines of the Cartesian field view. CreateLayer converts the viewport corners
 * (0,0) and (Width,Height) with TransformVP2E, using the transform's own Orientation rather than a
 * fixed one. It then hands both corners to CreateVertLines and CreateHorzLines. Each of these
 * steps through the whole-number multiples of its FieldScaleInfo's Teilung inside that range. For
 * each multiple it appends one line across the viewport to koordPath and records the line's pixel
 * position and value in that scale info's arrays.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

using Telnelin.FieldEditor;
using Telnelin.FieldEditorImpl.CanvasLayer;
using Telnelin.Geometric;

namespace Telnelin.FieldEditorImpl.CoordinateLayer
{
    public class KarthesianLayer
    {
        #region Measures

        /// <summary>
        /// Source of every mapping between viewport pixels and field values; when it is null
        /// CreateLayer leaves path and scale infos unchanged.
        /// </summary>
        private ITransformVP m_transformVP;

        #endregion

        #region  Initialisier
        public KarthesianLayer(ITransformVP transformVP)
        {  
            m_transformVP = transformVP;
        }
        #endregion

        #region Methods

        public void CreateLayer(ref GraphicsPath koordPath, ref FieldScaleInfo scaleInfoHorz, ref FieldScaleInfo scaleInfoVert)
        {
            if (m_transformVP == null)
                return;

            // TopLeft
            Point pTopLeftVP = Point.Empty;
            // The corners are built with m_transformVP.Orientation, so the horizontal and vertical
            // values follow whatever orientation the transform reports.
            HVPointD pTopLeft = new HVPointD(m_transformVP.TransformVP2E(pTopLeftVP), m_transformVP.Orientation);

            // BottomRight
            Point pBottomRightVP = new Point(m_transformVP.Width, m_transformVP.Height);
            HVPointD pBottomRight = new HVPointD(m_transformVP.TransformVP2E(pBottomRightVP), m_transformVP.Orientation);
 
            CreateVertLines(ref koordPath, ref scaleInfoHorz, pTopLeft, pBottomRight);
            CreateHorzLines(ref koordPath, ref scaleInfoVert, pTopLeft, pBottomRight);
        }
        #endregion

        #region Horz / Vert Lines

        /// <summary>
        /// Erstellt die vertikale Linien.
        /// </summary>
        private void CreateVertLines(ref GraphicsPath koordPath, ref FieldScaleInfo scaleInfoHorz, HVPointD pTopLeft, HVPointD pBottomRight)
        {
            // Dividing by Teilung turns the visible range into grid indices. For example, a
            // Teilung of 5 with corners at -12 and 14 gives -2.4 and 2.8, so indices -2 to 2 and
            // lines at -10, -5, 0, 5 and 10. Min and Max make a reversed axis work the same.
            double startXValue = pTopLeft.HSiValue / scaleInfoHorz.Teilung;
            double endXValue = pBottomRight.HSiValue / scaleInfoHorz.Teilung;

            double end = System.Math.Max(startXValue, endXValue);
            int startInt = System.Convert.ToInt32(System.Math.Ceiling(System.Math.Min(startXValue, endXValue)));
            int endInt = System.Convert.ToInt32(System.Math.Floor(end));

            Point ptTransformed;
            PointD ptUntransformed;

            int i = 0;

            // The arrays are recreated on every call and hold exactly one entry per line; they are
            // empty when no multiple of Teilung is visible.
            scaleInfoHorz.aryLinePos = new int[endInt - startInt + 1];
            scaleInfoHorz.aryLineValue = new int[endInt - startInt + 1];

            for (int j = startInt; j <= endInt; j++)
            {
                // Only the horizontal value of pTopLeft is overwritten, so PtSI gives the field
                // point at this grid value, and TransformE2VP returns it to viewport pixels.
                pTopLeft.HSiValue = j * scaleInfoHorz.Teilung;

                ptUntransformed = pTopLeft.PtSI;
                ptTransformed = m_transformVP.TransformE2VP(ptUntransformed).ToPoint();

                koordPath.StartFigure();
                // The line runs from the top edge to the bottom edge of the viewport at the mapped
                // X; StartFigure keeps it separate from the previous line.
                koordPath.AddLine(ptTransformed.X, 0, ptTransformed.X, m_transformVP.Height);

                if (i < scaleInfoHorz.aryLinePos.Length && i < scaleInfoHorz.aryLineValue.Length)
                {
                    scaleInfoHorz.aryLinePos[i] = ptTransformed.X;
                    // The recorded value is the field value rounded by Convert.ToInt32, not the
                    // index j.
                    scaleInfoHorz.aryLineValue[i] = System.Convert.ToInt32(pTopLeft.HSiValue);
                }

                i++;
            }
        }
        
        /// <summary>
        /// Erstellt die horizontalen Linien.
        /// </summary>
        private void CreateHorzLines(ref GraphicsPath koordPath, ref FieldScaleInfo scaleInfoVert, HVPointD pTopLeft, HVPointD pBottomRight)
        {            
            double startYValue = pTopLeft.VSiValue / scaleInfoVert.Teilung;
            double endYValue = pBottomRight.VSiValue / scaleInfoVert.Teilung;

            double end = System.Math.Max(startYValue, endYValue);
            int startInt = System.Convert.ToInt32(System.Math.Ceiling(System.Math.Min(startYValue, endYValue)));
            int endInt = System.Convert.ToInt32(System.Math.Floor(end));

            Point ptTransformed;
            PointD ptUntransformed;

            int i = 0;

            scaleInfoVert.aryLinePos = new int[endInt - startInt + 1];
            scaleInfoVert.aryLineValue = new int[endInt - startInt + 1];

            for (int j = startInt; j <= endInt; j++)
            {
                // Mirrors the vertical pass on the vertical value; the line crosses the whole
                // viewport width at the mapped Y, and that Y goes into aryLinePos.
                pTopLeft.VSiValue = j * scaleInfoVert.Teilung;

                ptUntransformed = pTopLeft.PtSI;
                ptTransformed = m_transformVP.TransformE2VP(ptUntransformed).ToPoint();
                koordPath.StartFigure();
                koordPath.AddLine(0, ptTransformed.Y, m_transformVP.Width, ptTransformed.Y);
                
                if (i < scaleInfoVert.aryLinePos.Length && i < scaleInfoVert.aryLineValue.Length)
                {
                    scaleInfoVert.aryLinePos[i] = ptTransformed.Y;
                    scaleInfoVert.aryLineValue[i] = System.Convert.ToInt32(pTopLeft.VSiValue);
                }

                i++;
            }
        }

        #endregion
    }
}
