/*
 * Builds grid lines for the viewport in the general coordinate system. CreateLayer maps the
 * viewport corners (0,0) and (Width,Height) into field values using the fixed ESC orientation.
 * CreateVertLines and CreateHorzLines then add one full-length line to koordPath for each multiple
 * of the axis's Teilung that lies between those corners. Each pass also replaces the matching
 * FieldScaleInfo arrays with the pixel position and field value of every line, so the caller gets
 * both the drawn path and the data for the scale labels.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

using Telnelin.FieldEditor;
using Telnelin.FieldEditorImpl.CanvasLayer;
using Telnelin.Geometric;

namespace Telnelin.FieldEditorImpl.CoordinateLayer
{
    public class GeneralLayer
    {
        #region Measures

        /// <summary>
        /// Converts between viewport pixels and general field coordinates; every line and scale
        /// entry depends on it, and a null value makes CreateLayer do nothing.
        /// </summary>
        private ITransformVP m_transformVP;

        #endregion

        #region  Initialisier
        public GeneralLayer(ITransformVP transformVP)
        {  
            m_transformVP = transformVP;
        }
        #endregion

        #region Methods

        public void CreateLayer(ref GraphicsPath koordPath, ref FieldScaleInfo scaleInfoHorz, ref FieldScaleInfo scaleInfoVert)
        {
            // Without a transform nothing is added to the path, and both scale infos keep the
            // arrays they already held.
            if (m_transformVP == null)
                return;

            // TopLeft
            Point pTopLeftVP = Point.Empty;
            HVPointD pTopLeft = new HVPointD(m_transformVP.TransformVP2GeneralE(pTopLeftVP), eDeviceOrientation.ESC);

            // BottomRight
            Point pBottomRightVP = new Point(m_transformVP.Width, m_transformVP.Height);
            HVPointD pBottomRight = new HVPointD(m_transformVP.TransformVP2GeneralE(pBottomRightVP), eDeviceOrientation.ESC);
 
            // Vertical lines mark positions along the horizontal axis, so they fill scaleInfoHorz,
            // and horizontal lines fill scaleInfoVert.
            CreateVertLines(ref koordPath, ref scaleInfoHorz, pTopLeft, pBottomRight);
            CreateHorzLines(ref koordPath, ref scaleInfoVert, pTopLeft, pBottomRight);
        }


        /// <summary>
        /// Erstellt die x-Achsen-Linien.
        /// </summary>
        private void CreateVertLines(ref GraphicsPath koordPath, ref FieldScaleInfo scaleInfoHorz, HVPointD pTopLeft, HVPointD pBottomRight)
        {
            // With Teilung 10 and corner values 23 and 78 this gives 2.3 and 7.8, so startInt is
            // 3, endInt is 7, and five lines fall at 30, 40, 50, 60 and 70. Min and Max keep this
            // working when the axis runs the other way. A Teilung of zero yields infinite or NaN
            // values, on which Convert.ToInt32 throws OverflowException.
            double startXValue = pTopLeft.HSiValue / scaleInfoHorz.Teilung;
            double endXValue = pBottomRight.HSiValue / scaleInfoHorz.Teilung;

            double end = System.Math.Max(startXValue, endXValue);
            int startInt = System.Convert.ToInt32(System.Math.Ceiling(System.Math.Min(startXValue, endXValue)));
            int endInt = System.Convert.ToInt32(System.Math.Floor(end));

            Point ptTransformed;
            PointD ptUntransformed;

            int i = 0;

            // The length is never negative: if no multiple lies inside, such as 2.3 to 2.8 giving
            // 3 and 2, the arrays are empty and the loop never runs.
            scaleInfoHorz.aryLinePos = new int[endInt - startInt + 1];
            scaleInfoHorz.aryLineValue = new int[endInt - startInt + 1];

            for (int j = startInt; j <= endInt; j++)
            {
                // pTopLeft serves as a cursor: only its horizontal value changes per line, so PtSI
                // yields the field point on that grid value, which is then mapped back to viewport
                // pixels.
                pTopLeft.HSiValue = j * scaleInfoHorz.Teilung;

                ptUntransformed = pTopLeft.PtSI;
                ptTransformed = m_transformVP.TransformGeneralE2VP(ptUntransformed).ToPoint();

                // StartFigure keeps each line a separate figure, so the path does not join one
                // line's end to the next line's start.
                koordPath.StartFigure();
                koordPath.AddLine(ptTransformed.X, 0, ptTransformed.X, m_transformVP.Height);

                if (i < scaleInfoHorz.aryLinePos.Length && i < scaleInfoHorz.aryLineValue.Length)
                {
                    scaleInfoHorz.aryLinePos[i] = ptTransformed.X;
                    // Convert.ToInt32 rounds to the nearest integer, so with a fractional Teilung
                    // such as 0.5 neighbouring labels can share a value.
                    scaleInfoHorz.aryLineValue[i] = System.Convert.ToInt32(pTopLeft.HSiValue);
                }

                i++;
            }
        }
        #endregion
        
        /// <summary>
        /// Erstellt die y-Achsen-Linien.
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
                // Same scheme as the vertical lines, applied to the vertical value; each line
                // spans the full viewport width at the mapped Y.
                pTopLeft.VSiValue = j * scaleInfoVert.Teilung;

                ptUntransformed = pTopLeft.PtSI;
                ptTransformed = m_transformVP.TransformGeneralE2VP(ptUntransformed).ToPoint();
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
    }
}
