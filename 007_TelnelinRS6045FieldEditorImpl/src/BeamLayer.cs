using Telnelin.Geometric;
using Telnelin.RS6045.FieldEditor;
using System;
using System.Linq;
using Telnelin.FieldEditor;
using System.Drawing;
using Telnelin.FieldEditor.Utils;

namespace Telnelin.RS6045.FieldEditorImpl
{
    /// <summary>
    /// Maps between beam index/radius pairs and plane coordinates in mm, and keeps the viewport
    /// rectangles and polygon used to draw the visible, reduced and blind areas.
    /// </summary>
    public class BeamLayer : IBeamMapping, RS6045.FieldEditor.IBeamLayer
    {
        /// <summary>
        /// Bereitstellung von gerätespezifischen Parametern.
        /// </summary>
        private FieldAccessProfile m_fieldAccessProfile;

        /// <summary>
        /// Winkeleinstellungen.
        /// </summary>
        private BeamAngles m_beamAngles;
        public BeamAngles BeamAngles
        {
            get { return m_beamAngles; }
        }
        RS6045.FieldEditor.IBeamAngles RS6045.FieldEditor.IBeamLayer.BeamAngles
        {
            get { return m_beamAngles; }
        }

        /// <summary>
        /// Beam-Offsets.
        /// </summary>
        private BeamOffsets m_beamOffsets;
        public BeamOffsets BeamOffsets
        {
            get { return m_beamOffsets; }
        }
        RS6045.FieldEditor.IBeamOffsets RS6045.FieldEditor.IBeamLayer.BeamOffsets
        {
            get { return m_beamOffsets; }
        }

        /// <summary>
        /// Darstellung im 180°-Modus
        /// </summary>
        private bool m_degree180;
        /// <summary>
        /// Switching modes resets the valid index window; setting the same value again leaves
        /// FirstIdx and LastIdx untouched.
        /// </summary>
        public bool Degree180
        {
            get { return m_degree180; }
            set
            {
                if (m_degree180 != value)
                {
                    m_degree180 = value;
                    if (m_degree180)
                    {
                        m_firstIdx = m_fieldAccessProfile.FirstIndex180;
                        m_lastIdx = m_fieldAccessProfile.LastIndex180;
                    }
                    else
                    {
                        // Outside 180° mode every beam from 0 to BeamCount - 1 is valid.
                        m_firstIdx = 0;
                        m_lastIdx = m_fieldAccessProfile.BeamCount - 1;
                    }
                }
            }
        }

        /// <summary>
        /// Anfangs-Beam für die gültige Beamdarstellung im 180°-Modus
        /// </summary>
        private int m_firstIdx;
        public int FirstIdx
        {
            get { return m_firstIdx; }
        }

        /// <summary>
        /// End-Beam für die gültige Beamdarstellung im 180°-Modus
        /// </summary>
        private int m_lastIdx;
        public int LastIdx
        {
            get { return m_lastIdx; }
        }
        /// <summary>
        /// Beam area
        /// </summary>
        private Rectangle m_rcSightArea = Rectangle.Empty;
        /// <summary>
        /// Reduced detection area
        /// </summary>
        private Rectangle m_rcMinArea = Rectangle.Empty;
        /// <summary>
        /// Nichtsichtbarer Bereich
        /// </summary>
        private Point[] m_ptsNonSightArea;

        /// <summary>
        /// Konstruktor.
        /// </summary>
        /// <param name="fieldAccessProfile">Bereitstellung von gerätespezifischen Parametern.</param>
        public BeamLayer(FieldAccessProfile fieldAccessProfile)
        {
            m_fieldAccessProfile = fieldAccessProfile;
            // The constructor leaves Degree180 false, so the window starts at the full range 0 to
            // BeamCount - 1.
            m_lastIdx = m_fieldAccessProfile.BeamCount - 1;
            m_beamAngles = new BeamAngles(m_fieldAccessProfile);
            m_beamOffsets = new BeamOffsets(m_fieldAccessProfile);
        }

        /// <summary>
        /// Beam in Polarkoordinaten umwandeln
        /// </summary>
        /// <param name="b">Beam</param>
        /// <returns>Polarpunkt</returns>
        public PolarPoint Convert2Polar(BeamValue b)
        {
            return new PolarPoint(b.Radius, m_beamAngles[b.Index]);
        }


        /// <summary>
        /// Wandelt den angegebenen Abtaststrahl in die entsprechenden XY-Koordinaten um
        /// </summary>
        /// <param name="Index">Index des angegebenen Abtaststrahls</param>
        /// <returns>Gibt die XY-Koordinaten in der Einheit mm zurück</returns>
        /// <remarks>
        /// HINWEIS:
        /// Für einen ws1000/rsl400 ist die Umwandlung ok, für rs6045 gibt es aber einen Verschiebung in +/-X
        /// wenn y nahe 0 geht.
        /// </remarks>
        public PointD Convert2XY(int Index, ushort Radius)
        {
            PointD p = PointD.Empty;
            double rad = Radius;

            try
            {
                // Y is taken from the radius and X rather than from Sin, so the point always lies
                // exactly on the circle of that radius; only the sign of Sin picks the half plane.
                p.X = rad * Math.Cos(this.BeamAngles[Index]);
                p.Y = Math.Sqrt(rad * rad - p.X * p.X) * Math.Sign(Math.Sin(this.BeamAngles[Index]));

                // Rounding can make rad*rad - X*X slightly negative, and Sqrt then gives NaN; such
                // points fall back to the origin.
                if (double.IsNaN(p.Y))
                {
                    p = PointD.Empty;
                }
            }
            catch (Exception)
            {
            }

            // Any exception, for example an index outside BeamAngles, also yields the origin
            // instead of propagating.
            return p;
        }

        /// <summary>
        /// Wandelt den angegebenen Abtaststrahl in die entsprechenden XY-Koordinaten um
        /// </summary>
        /// <param name="Index">Index des angegebenen Abtaststrahls</param>
        /// <param name="Radius">Radius der typischerweise mit B2 bezeichnet wird (der Punkt auf dem Rand, an dem der Strahl anfängt)</param>
        /// <returns>Gibt die XY-Koordinaten in der Einheit mm zurück</returns>
        /// <remarks>
        /// Korrekte Umwandlung für den RSL200 (nur für Randbeams), da in der Laser-Gerätedefinition gespiegelt wird. (x,y) -> (y,x)
        /// Gilt nicht für die Mitte-Strahlen, da hier die entsprechenden Koordinaten "symmetrisch" interpretiert werden (x,y) = (y,x).
        /// </remarks>
        public PointD Convert2XY_B(int Index, ushort Radius)
        {
            PointD p = PointD.Empty;
            double rad = Radius;
            try
            {
                // Mirror of Convert2XY: Y comes from Sin and X is rebuilt from the radius, with
                // its sign taken from Cos.
                p.Y = rad * Math.Sin(this.BeamAngles[Index]);
                p.X = Math.Sqrt(rad * rad - p.Y * p.Y) * Math.Sign(Math.Cos(this.BeamAngles[Index]));

                if (double.IsNaN(p.X))
                {
                    p = PointD.Empty;
                }
            }
            catch (Exception)
            {
            }

            return p;
        }

        /// <summary>
        /// Liefert den Beamindex aus den angegebenen XY-Koordinaten
        /// </summary>
        /// <param name="p">Punkt</param>
        /// <returns>Beamindex</returns>
        public double CalcIndexFromXY(PointD p)
        {
            // Atan2 returns -180..180 degrees; subtracting it from StartAngle counts angles from
            // the first beam. For example, with StartAngle 225 a point on +Y (90°) gives 135°.
            double dAtan = ConvertAngle.Rad2Deg(Math.Atan2(p.Y, p.X));
            //Winkel zur Norm. 270 liegen oben/Norm. 0 rechts
            double dDegree = (m_fieldAccessProfile.StartAngle - dAtan);
            // Only one wrap is applied, so the result stays within 360 only when StartAngle -
            // dAtan is at most 720.
            if (dDegree > 360)
                dDegree -= 360;

            //Wenn der Winkel ungültig ist, korrigiere ihn und zwar wird 
            //zum nächsten Winkel dann korrigiert    
            if (dDegree > m_fieldAccessProfile.AngleRange)
                if (dDegree - m_fieldAccessProfile.AngleRange < (360 - dDegree))
                    dDegree = m_fieldAccessProfile.AngleRange;
                else
                    dDegree = 0;

            // Degrees per beam; for example, AngleRange 270 and BeamCount 540 give a step of 0.5,
            // so 135° maps to index 270.
            double dStep = m_fieldAccessProfile.AngleRange / m_fieldAccessProfile.BeamCount;

            //gibt den Index, -Beam, der dem angegebenen Winkel entspricht
            return dDegree / dStep;
        }

        /// <summary>
        /// Prüft, ob der angegebene Beam-Index innerhalb des zulässigen Bereiches liegt
        /// </summary>
        /// <param name="index">Beam-Index</param>
        /// <returns>true - wenn der Beam-Index nicht korrigiert wurde, false - wenn der Beam-Index korrigiert wurde</returns>
        public bool CheckBeamIndex(ref int index)
        {
            // Clamps to the window of the current mode; a false return only reports that the index
            // was clamped, it is not an error.
            if (index < m_firstIdx)
            {
                index = m_firstIdx;
                return false;
            }
            if (index > m_lastIdx)
            {
                index = m_lastIdx;
                return false;
            }
            return true;
        }


        /// <summary>
        /// Prüft, ob der angegebene Beam-Index innerhalb des zulässigen Bereiches liegt
        /// </summary>
        /// <param name="index">Beam-Index</param>
        /// <returns>true - wenn der Beam-Index nicht korrigiert wurde, false - wenn der Beam-Index korrigiert wurde</returns>
        public bool CheckBeamIndex270(ref int index)
        {
            // Clamps to the full beam range and ignores the 180° window.
            if (index < 0)
            {
                index = 0;
                return false;
            }
            if (index >= m_fieldAccessProfile.BeamCount)
            {
                index = m_fieldAccessProfile.BeamCount-1;
                return false;
            }
            return true;
        }

        /// <summary>
        /// XY-Koordinaten in Beam umwandeln
        /// </summary>
        /// <param name="p">Punkt (Punkt ist in mm angegeben)</param>
        /// <param name="b">Beam</param>
        /// <returns>in das erlaubte Intervall korrigiert - ja/nein</returns>
        /// <remarks>
        /// Es findet eine Umwandlung in in XY-Koordinaten statt, d.h. der Punkt ist ein Mittelpunkt. Korrekt für RS6045.
        /// </remarks>
        public bool MapPoint2Beam(PointD p, ref BeamValue b)
        {
            // The index is clamped, but the radius is not; a distance above 65535 wraps when it is
            // cast to ushort.
            b.Index = (int)Math.Round(CalcIndexFromXY(p));
            bool bRC = CheckBeamIndex(ref b.Index);
            b.Radius = (ushort)Math.Round(Math.Sqrt(p.X * p.X + p.Y * p.Y));
            return bRC;
        }


        /// <summary>
        /// MapPoint2Beam Methode für einen 270 Grad Winkel
        /// </summary>
        /// <param name="p"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        public bool MapPoint2Beam270(PointD p, ref BeamValue b)
        {
            b.Index = (int)Math.Round(CalcIndexFromXY(p));
            bool bRC = CheckBeamIndex270(ref b.Index);
            b.Radius = (ushort)Math.Round(Math.Sqrt(Math.Pow(p.X, 2) + Math.Pow(p.Y, 2)));
            return bRC;
        }

        /// <summary>
        /// Bestimmt die beiden Beams (index1 und index2), die die Position des angegebenen XY-Punktes p einschließen
        /// </summary>
        /// <param name="p">Punkt</param>
        /// <returns>true - Beamindizes gültig, false - Beamindizes ungültig</returns>
        public bool GetEnclosingBeamsFromXY(PointD p, ref int index1, ref int index2)
        {
            double idx = CalcIndexFromXY(p);

            // A point outside the active window yields no pair, and index1 and index2 keep their
            // previous values.
            if ( idx < m_firstIdx || idx > m_lastIdx )
            {
                return false;
            }

            // Convert.ToInt32 rounds halves to even, so 2.5 gives 2 and 3.5 gives 4.
            int aIdx = Convert.ToInt32(idx);
            index1 = aIdx - 1;
            index2 = aIdx + 1;

            if ( index1 < m_firstIdx )
            {
                index1 = m_firstIdx;
            }

            // Also clamps index2 when it lands exactly on m_lastIdx, which leaves it unchanged in
            // that case.
            if ( index2 >= m_lastIdx )
            {
                index2 = m_lastIdx;
            }

            return true;
        }

        /// <summary>
        /// Auflösung von 2 ClientBeams des changedBeams-Records
        /// </summary>
        /// <param name="changedBeams">Record mit zwei zugehörigen ClientBeams</param>
        /// <param name="index1">Beam-Index für den ersten Client-Beam</param>
        /// <param name="index2">Beam-Index für den zweiten Client-Beam</param>
        public void ConnectBeamsLinear(FieldBeams changedBeams, int index1, int index2)
        {
            //höheren Index des Beams bestimmen
            int iIndexH = Math.Max(index1, index2);
            //niedrigeren Index des Beams bestimmen
            int iIndexL = Math.Min(index1, index2);
            // Abstand ist zu klein diese Routine hier funktioniert nicht, da die Gerade den Abtaststrahl parallel ist
            PointD p1 = Convert2XY(index1, changedBeams[index1].Radius);
            // The end beams keep their radii; only the beams strictly between them are
            // recalculated onto the straight line p1-p2.
            PointD p2 = Convert2XY(index2, changedBeams[index2].Radius);
            for (int i = iIndexL + 1; i < iIndexH; i++)
            {
                // When both ends share one X the line is vertical and has no slope, so each beam
                // is cut with x = p1.X instead.
                if (p1.X == p2.X)
                {
                    double X = Math.Tan(m_beamAngles[i]) * p1.X;
                    changedBeams[i].CalcRadiusFromXY(p1.X, X);
                    changedBeams.RestrictBeamRadius(changedBeams[i]);

                    changedBeams[i].SetState(BeamStates.BSTATE_DELETED_WEEK, false);
                    changedBeams[i].Changed = true;
                    changedBeams[i].CalcCrc(i);
                }
                else
                {
                    // Line y = dStep*x + dC through both ends; a beam at angle a meets it at r =
                    // dC / (sin a - dStep*cos a).
                    double dStep = (p1.Y - p2.Y) / (p1.X - p2.X);
                    double dC = p1.Y - (dStep * p1.X);
                    // A line below the origin that crosses from one X side to the other gives no
                    // positive distance for the beams in between, so their radius becomes 0.
                    if (dC < 0 && Math.Sign(p1.X) != Math.Sign(p2.X))
                    {
                        changedBeams[i].Radius = 0;
                    }
                    else
                    {
                        // Abstand des entsprechenden Beamindex soll berechnet werden
                        changedBeams[i].Radius =
                            (ushort)(dC / (Math.Sin(m_beamAngles[i]) - (dStep * Math.Cos(m_beamAngles[i]))));
                    }
                    // The radius calculated from the line is clamped to the allowed limits before
                    // the beam is marked changed and its CRC is recalculated.
                    changedBeams.RestrictBeamRadius(changedBeams[i]);

                    changedBeams[i].SetState(BeamStates.BSTATE_DELETED_WEEK, false);
                    changedBeams[i].Changed = true;
                    changedBeams[i].CalcCrc(i);
                }
            }
        }

        /// <summary>
        /// Must run whenever zoom, pan or orientation changes; DrawBeamArea only paints the shapes
        /// cached here.
        /// </summary>
        public void VPSettingsChanged(ITransformVP transformVP, AxisLimits axisLimit)
        {
            PointD p;

            #region Sichtbereich

            // Opposite corners of the square that bounds the max-radius circle; after transform,
            // their min/max give the ellipse rectangle whatever the axis flip.
            PointD e = new PointD(-m_fieldAccessProfile.MaxBeamRadius, m_fieldAccessProfile.MaxBeamRadius);
            PointD n = new PointD(m_fieldAccessProfile.MaxBeamRadius, -m_fieldAccessProfile.MaxBeamRadius);

            Point pE;
            Point pN;
            // The four right-angle orientations use the axis-aligned transform; the diagonal ones
            // need the general transform.
            if (transformVP.Orientation == eDeviceOrientation.Deg0 ||
                transformVP.Orientation == eDeviceOrientation.Deg180 ||
                transformVP.Orientation == eDeviceOrientation.Deg270 ||
                transformVP.Orientation == eDeviceOrientation.Deg90)
            {
                pE = transformVP.TransformE2VP(e).ToPoint();
                pN = transformVP.TransformE2VP(n).ToPoint();
            }
            else
            {
                pE = transformVP.TransformGeneralE2VP(e).ToPoint();
                pN = transformVP.TransformGeneralE2VP(n).ToPoint();
            }
            m_rcSightArea.X = Math.Min(pE.X, pN.X);
            m_rcSightArea.Y = Math.Min(pE.Y, pN.Y);
            m_rcSightArea.Width = Math.Max(pE.X, pN.X) - m_rcSightArea.X;
            m_rcSightArea.Height = Math.Max(pE.Y, pN.Y) - m_rcSightArea.Y;
            #endregion

            #region Min Area
           
            PointD minE = new PointD(-m_fieldAccessProfile.MinBeamRadius, m_fieldAccessProfile.MinBeamRadius);
            PointD minN = new PointD(m_fieldAccessProfile.MinBeamRadius, -m_fieldAccessProfile.MinBeamRadius);

            Point minPointE;
            Point minPointN;

            if (transformVP.Orientation == eDeviceOrientation.Deg0 ||
                transformVP.Orientation == eDeviceOrientation.Deg180 ||
                transformVP.Orientation == eDeviceOrientation.Deg270 ||
                transformVP.Orientation == eDeviceOrientation.Deg90)
            {
                minPointE = transformVP.TransformE2VP(minE).ToPoint();
                minPointN = transformVP.TransformE2VP(minN).ToPoint();
            }
            else
            {
                minPointE = transformVP.TransformGeneralE2VP(minE).ToPoint();
                minPointN = transformVP.TransformGeneralE2VP(minN).ToPoint();
            }

            m_rcMinArea.X = Math.Min(minPointE.X, minPointN.X);
            m_rcMinArea.Y = Math.Min(minPointE.Y, minPointN.Y);
            m_rcMinArea.Width = Math.Max(minPointE.X, minPointN.X) - m_rcMinArea.X;
            m_rcMinArea.Height = Math.Max(minPointE.Y, minPointN.Y) - m_rcMinArea.Y;

            #endregion

            #region Nicht-Sichtbereich

            // The array is created once and reused; points 0 and 3 are both the origin, which
            // closes the triangle.
            if (m_ptsNonSightArea == null)
            {
                m_ptsNonSightArea = new Point[4];
            }

            p = PointD.Empty;
            m_ptsNonSightArea[0] = m_ptsNonSightArea[3] = transformVP.TransformE2VP(p).ToPoint();

            // The blind area is the triangle from the origin to where the first and last beams
            // reach y = -MaxBeamRadius.
            p = CalcBeamXFromY(0, -m_fieldAccessProfile.MaxBeamRadius);
            m_ptsNonSightArea[1] = transformVP.TransformE2VP(p).ToPoint();
            p = CalcBeamXFromY(m_beamAngles.Length - 1, -m_fieldAccessProfile.MaxBeamRadius);
            m_ptsNonSightArea[2] = transformVP.TransformE2VP(p).ToPoint();

            #endregion
        }

        /// <summary>
        /// Order matters: the reduced area is painted over the sight area, then the blind triangle
        /// is painted over both in the canvas colour.
        /// </summary>
        public void DrawBeamArea(Graphics g, ColorTable colorTable)
        {
            using (SolidBrush brush = new SolidBrush(colorTable.GetColor("BeamArea")))
            {
                g.FillEllipse(brush, m_rcSightArea);
            }

            using (SolidBrush brush = new SolidBrush(colorTable.GetColor("ReducedDetectionMinArea")))
            {
                g.FillEllipse(brush, m_rcMinArea);
            }

            DrawNonSightArea(g, colorTable.GetColor("CanvasBack"));
        }

        /// <remarks>
        /// Zeichnet den nicht zu sehenden Bereich. 
        /// </remarks>
        /// <param name="g"></param>
        /// <param name="canvasBackColor"></param>
        private void DrawNonSightArea(Graphics g, Color canvasBackColor)
        {
            if (m_ptsNonSightArea != null)
            {
                using (SolidBrush brush = new SolidBrush(canvasBackColor))
                {
                    g.FillPolygon(brush, m_ptsNonSightArea);
                }
            }
        }

        /// <remarks>
        /// B2 bezeichnet intern B2 auf dem Rand, qualitativ ist dies gleich zu behandeln wie B1
        /// </remarks>
        public PointD CalcBeamXFromY(int index, double y, double defX)
        {
            // Exact angle comparisons catch only beams stored as exactly PI/2, 0 or PI; near
            // values take the tangent path.
            if (m_beamAngles[index] == Math.PI / 2)
            {
                return new PointD(0, y);
            }
            else if (m_beamAngles[index] == 0 || m_beamAngles[index] == Math.PI)
            {
                return new PointD(defX, 0);
            }

            return CalcBeamXFromY(index, y);
        }

        private PointD CalcBeamXFromY(int index, double y)
        {
            PointD p = new PointD(0, y);
            double tan = Math.Tan(m_beamAngles[index]);

            // With tan equal to 0 the beam is horizontal, so X stays 0.
            if (tan != 0)
            {
                p.X = p.Y / tan;
            }

            return p;
        }

        public PointD CalcBeamYFromX(int index, double x, double defY)
        {
            if (m_beamAngles[index] == 0 || m_beamAngles[index] == Math.PI)
            {
                return new PointD(x, 0);
            }
            else if (m_beamAngles[index] == Math.PI / 2)
            {
                return new PointD(0, defY);
            }

            return CalcBeamYFromX(index, x);
        }

        private PointD CalcBeamYFromX(int index, double x)
        {
            PointD p = new PointD(x, 0);
            double tan = Math.Tan(m_beamAngles[index]);
            p.Y = p.X * tan;

            return p;
        }

        public PointD CalcXYForX(ITransformVP transformVP, double tanAngle, double limitVal, PointD pSI)
        {
            if (transformVP.MountingOrientation == eMountingOrientation.Top)
            {
                switch (transformVP.Orientation)
                {
                    case eDeviceOrientation.Deg315:
                        pSI = CalcSingleXYForX(tanAngle, limitVal, pSI);
                        break;

                    case eDeviceOrientation.Deg135:
                        pSI = CalcSingleXYForY(tanAngle, limitVal, pSI);
                        break;

                    case eDeviceOrientation.Deg225:
                        pSI = CalcSingleXYForX(tanAngle, -limitVal, pSI);
                        break;

                    case eDeviceOrientation.Deg45:
                        pSI = CalcSingleXYForY(tanAngle, -limitVal, pSI);
                        break;
                }
            }
            else
            {
                switch (transformVP.Orientation)
                {
                    case eDeviceOrientation.Deg315:
                        pSI = CalcSingleXYForY(tanAngle, limitVal, pSI);
                        break;

                    case eDeviceOrientation.Deg135:
                        pSI = CalcSingleXYForX(tanAngle, limitVal, pSI);
                        break;

                    case eDeviceOrientation.Deg225:
                        pSI = CalcSingleXYForY(tanAngle, -limitVal, pSI);
                        break;

                    case eDeviceOrientation.Deg45:
                        pSI = CalcSingleXYForX(tanAngle, -limitVal, pSI);
                        break;
                }
            }

            return pSI;
        }

        public PointD CalcXYForY(ITransformVP transformVP, double tanAngle, double limitVal, PointD pSI)
        {
            if (transformVP.MountingOrientation == eMountingOrientation.Top)
            {
                switch (transformVP.Orientation)
                {
                    case eDeviceOrientation.Deg315:
                        pSI = CalcSingleXYForY(tanAngle, limitVal, pSI);
                        break;

                    case eDeviceOrientation.Deg135:
                        pSI = CalcSingleXYForX(tanAngle, -limitVal, pSI);
                        break;

                    case eDeviceOrientation.Deg225:
                        pSI = CalcSingleXYForY(tanAngle, -limitVal, pSI);
                        break;

                    case eDeviceOrientation.Deg45:
                        pSI = CalcSingleXYForX(tanAngle, limitVal, pSI);
                        break;
                }
            }
            else 
            {
                switch (transformVP.Orientation)
                {
                    case eDeviceOrientation.Deg315:
                        pSI = CalcSingleXYForX(tanAngle, limitVal, pSI);
                        break;

                    case eDeviceOrientation.Deg135:
                        pSI = CalcSingleXYForY(tanAngle, -limitVal, pSI);
                        break;

                    case eDeviceOrientation.Deg225:
                        pSI = CalcSingleXYForX(tanAngle, -limitVal, pSI);
                        break;

                    case eDeviceOrientation.Deg45:
                        pSI = CalcSingleXYForY(tanAngle, limitVal, pSI);
                        break;
                }
            }

            return pSI;
        }

        /// <summary>
        /// Intersects y = tanAngle*x with the 45° line x + y = limitVal*sqrt(2); for example,
        /// tanAngle 1 and limitVal 10 give about (7.07, 7.07).
        /// </summary>
        public PointD CalcSingleXYForX(double tanAngle, double limitVal, PointD pSI)
        {
            double denominator = tanAngle + 1;
            double factor = limitVal * Math.Sqrt(2);

            if (denominator == 0)
            {
                pSI.X = 0;
                pSI.Y = factor;
            }
            else
            {
                pSI.X = factor / denominator;
                pSI.Y = -pSI.X + factor;
            }

            return pSI;
        }

        /// <summary>
        /// Intersects with the line y = x + limitVal*sqrt(2); a denominator of 0 means the beam is
        /// parallel to that line.
        /// </summary>
        public PointD CalcSingleXYForY(double tanAngle, double limitVal, PointD pSI)
        {
            double denominator = tanAngle - 1;
            double factor = limitVal * Math.Sqrt(2);

            if (denominator == 0)
            {
                pSI.X = factor;
                pSI.Y = 0;
            }
            else
            {
                pSI.X = factor / denominator;
                pSI.Y = pSI.X + factor;
            }

            return pSI;
        }

        /// <summary>
        /// Berechnet die gleichwertigen Indexe, die für CRC/Parset notwendig sind
        /// </summary>
        /// <param name="fieldBeams"></param>
        public void CalculateSortIndices(FieldBeams fieldBeams)
        {
            for (int i = 0; i < fieldBeams.Length; i++)
                fieldBeams[i].SortedIndex = i;

            return;
        }
        /// <summary>
        /// Berechnet die Gleichwertigen Winkel, abhängig im PMG-Gerätemodell
        /// </summary>
        /// <param name="p"></param>
        /// <returns></returns>
        public double CalculateSortedAngleForPoint(PointD p)
        {
            return new PolarPointTelnelin(p).Angle;
        }

        ///RSL-PMG-Gerätemodell hat alle Einträgen sortiert
        public void FindClosestBeamIndices(int beamIndex, FieldBeams fieldBeams, ref int indexPlus, ref int indexMinus)
        {
            indexPlus = beamIndex + 1;
            indexMinus = beamIndex - 1;
            return;
        }

        public void RestrictBeamRadius(int beamIndex, FieldBeams fieldBeams)
        {
            fieldBeams.RestrictBeamRadius(fieldBeams[beamIndex]);
            return;
        }

        public void RestrictBeamRadius(int beamIndex, ref ushort radius, ushort minRadius, ushort maxRadius)
        {
            // Korrigiert einen Beam

            if (radius > maxRadius)
            {
                radius = maxRadius;
            }

            if (radius < minRadius)
            {
                radius = minRadius;
            }

            return;
        }

        public void CalculateSortedIndexesForRadius(ref int[] sortedIndecie, ushort radius)
        {
            for (int i = 0; i < sortedIndecie.Length; i++)
                sortedIndecie[i] = i;

            return;
        }

        /// <summary>
        /// Radius levels are not used here; both conversions return 0.
        /// </summary>
        public ushort RadiusLevel(int radius)
        {
            return 0;
        }

        public ushort RadiusValue(int radiusLevel)
        {
            return 0;
        }

        public ushort LowestIntersectionLevel(int beamIndex)
        {
            throw new NotSupportedException();
        }

        public bool HasIntersection(int beamIndex)
        {
            throw new NotSupportedException();
        }
    }
}
