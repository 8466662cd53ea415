/*
 * Builds a polar grid into a GraphicsPath for a viewport. It draws straight lines through the
 * transformed origin at multiples of π/8, clipped to the viewport rectangle, and concentric
 * ellipses spaced by the coarser of the horizontal and vertical scale divisions. All geometry
 * comes from the ITransformVP given to the constructor, which converts between E, canvas and
 * viewport coordinates and supplies offset, size and zoom factors. CreateLayer adds figures to the
 * caller's path without clearing it.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;

using Telnelin.Geometric;
using Telnelin.FieldEditor;

namespace Telnelin.FieldEditorImpl.CoordinateLayer
{
	public class PolarLayer
	{
		/// <summary>
		/// May be null; every method then returns at once and changes nothing.
		/// </summary>
		private ITransformVP m_transformVP;
		public PolarLayer(ITransformVP transformVP)
		{
			m_transformVP = transformVP;
		}

		/// <summary>
		/// Solves (x-mx)²/a² + (y-my)²/b² = 1 around the canvas origin for y, first on the left
		/// edge x = OffsetVP.X and then on the right edge, and adds the Atan2 angle of each root
		/// that lies within the viewport height.
		/// </summary>
		private void calcVerticaleVPSchnittpunkte(int a,int b, ref ArrayList myCrossAngles)
		{
			if(m_transformVP == null)return;

			PointD nullPos = PointD.Empty;
			PointD mp = PointD.Empty;
			m_transformVP.TransformE2Canvas(nullPos, ref mp);

			int x = m_transformVP.OffsetVP.X; // x ist nur Hilfsvariable für y
			
			//qudratische Gleichung
			double koeffA = 1;
			double koeffB = -2 * mp.Y;

			for(int i=0;i<2;i++)
			{
				// Constant term of y² - 2·my·y + c = 0; e.g. a = b = 10, my = 0, x - mx = 6 gives
				// 36 - 100 = -64, so lo = 16 and the roots are y = ±8.
				double koeffC = Math.Pow(mp.Y,2) + Math.Pow((double)(x - mp.X),2) *
					Math.Pow(b,2) / Math.Pow(a,2) - Math.Pow(b,2);
				// A negative discriminant means this edge misses the ellipse; Sqrt then yields
				// NaN, every comparison below fails and nothing is added.
				double lo = Math.Sqrt(Math.Pow(koeffB,2) - 4 *koeffA *koeffC);
				double l1 = 0.5 * (-koeffB + lo);
				for(int j=0;j<2;j++)
				{
					if(l1 >= m_transformVP.OffsetVP.Y)
					{
						if(l1 <= m_transformVP.OffsetVP.Y + m_transformVP.Height)
						{
							// A crossing is skipped when this edge runs exactly through the
							// centre's x.
							if(x - mp.X != 0){
								double winkel = Math.Atan2((double)(l1 - mp.Y),(double)(x - mp.X));
								myCrossAngles.Add(winkel);
							}
						}
					}
					l1 = 0.5 * (-koeffB - lo);
				}

				x = m_transformVP.OffsetVP.X + m_transformVP.Width;
			}
		}

		/// <summary>
		/// Same scheme with the axes swapped: solves for x on the bottom edge, then on the top
		/// edge, and keeps roots within the viewport width.
		/// </summary>
		private void calcHorzVPSchnittpunkte(int a,int b, ref ArrayList myCrossAngles)
		{
			if(m_transformVP == null)return;

			PointD nullPos = PointD.Empty;
			PointD mp = PointD.Empty;
			m_transformVP.TransformE2Canvas(nullPos, ref mp);

			int y = m_transformVP.OffsetVP.Y + m_transformVP.Height;
			
			//qudratische Gleichung
			double koeffA = 1;
			double koeffB = -2 * mp.X;

			for(int i=0;i<2;i++)
			{
				double koeffC = Math.Pow(mp.X,2) + Math.Pow((double)(y - mp.Y),2) *
					Math.Pow(a,2) / Math.Pow(b,2) - Math.Pow(a,2);
				double lo = Math.Sqrt(Math.Pow(koeffB,2) - 4 *koeffA *koeffC);
				double l1 = 0.5 * (-koeffB + lo);
				for(int j=0;j<2;j++)
				{
					if(l1 >= m_transformVP.OffsetVP.X)
					{
						if(l1 <= m_transformVP.OffsetVP.X + m_transformVP.Width)
						{
							if(l1 - mp.X != 0){
								double winkel = Math.Atan2((double)(y - mp.Y),(double)(l1 - mp.X));
								myCrossAngles.Add(winkel);
							}
						}
					}
					l1 = 0.5 * (-koeffB - lo);
				}

				y = m_transformVP.OffsetVP.Y;
			}
		}

		/// <summary>
		/// Adds the radial lines first and then the rings; each starts its own figure, so nothing
		/// joins earlier path content.
		/// </summary>
		public void CreateLayer(ref GraphicsPath koordPath, CanvasLayer.FieldScaleInfo scaleInfoHorz, CanvasLayer.FieldScaleInfo scaleInfoVert)
		{
			if(m_transformVP == null)return;

			PointD dNullpunkt = PointD.Empty;
			PointD mpE = PointD.Empty;
			m_transformVP.TransformE2Canvas(dNullpunkt, ref mpE);

			double sy = 0;
			double cx = 0;

			double m = 0;
			double b = 0; // y-Achsenabschnitt
			double xORy = 0; // x oder y

			PointD[] schnittpunkte = new PointD[2];
			int schnittpunktzaehler = 0;

			// Nord-Linien
			for(int i=0;i<8;i++)
			{
				// Half a turn is enough because each line runs through the origin in both
				// directions.
				double w = i*0.125*Math.PI;
				sy = Math.Sin(w);
				cx = Math.Cos(w);
				schnittpunkte[0] = (PointD)Point.Empty;
				schnittpunkte[1] = (PointD)Point.Empty;
				schnittpunktzaehler = 0;
				// Skips directions whose sine or cosine is exactly 0 or ±1, which drops w = 0 and
				// w = π/2 (its sine evaluates to exactly 1).
				if(Math.Abs(cx) > 0 && Math.Abs(sy) > 0)
					if(Math.Abs(cx) < 1 && Math.Abs(sy) < 1)
					{
						// Scaling by the vertical/horizontal zoom ratio keeps angle w when the two
						// axes are zoomed differently.
						m = sy / cx * ((double)m_transformVP.ZoomFactors.Vertical.Value / 
							(double)m_transformVP.ZoomFactors.Horizontal.Value);
						b = mpE.Y - m * mpE.X;

						xORy = m * m_transformVP.OffsetVP.X + b;
						// Left and right edges test inclusively, top and bottom strictly, so a
						// line through a corner is counted once.
						if (xORy >= m_transformVP.OffsetVP.Y)
							if (xORy <= m_transformVP.OffsetVP.Y + m_transformVP.Height) 
							{
								schnittpunkte[schnittpunktzaehler] = new PointD(m_transformVP.OffsetVP.X, xORy);
								schnittpunktzaehler++;
							}

						xORy = m * (m_transformVP.OffsetVP.X + m_transformVP.Width) + b;
						if (xORy >= m_transformVP.OffsetVP.Y)
							if (xORy <= m_transformVP.OffsetVP.Y + m_transformVP.Height) 
							{
								// Only the first two crossings are stored, but the counter still
								// rises.
								if(schnittpunktzaehler < schnittpunkte.Length)
									schnittpunkte[schnittpunktzaehler] = new PointD(m_transformVP.OffsetVP.X + m_transformVP.Width, xORy);
								schnittpunktzaehler++;
							}

						xORy = (m_transformVP.OffsetVP.Y - b) / m;
						if (xORy > m_transformVP.OffsetVP.X)
							if (xORy < m_transformVP.OffsetVP.X + m_transformVP.Width)
							{
								if(schnittpunktzaehler < schnittpunkte.Length)
									schnittpunkte[schnittpunktzaehler] = new PointD(xORy, m_transformVP.OffsetVP.Y);
								schnittpunktzaehler++;
							}

						xORy = (m_transformVP.OffsetVP.Y + m_transformVP.Height - b) / m;
						if (xORy > m_transformVP.OffsetVP.X)
							if (xORy < m_transformVP.OffsetVP.X + m_transformVP.Width)
							{
								if(schnittpunktzaehler < schnittpunkte.Length)
									schnittpunkte[schnittpunktzaehler] = new PointD(xORy, m_transformVP.OffsetVP.Y + m_transformVP.Height);
								schnittpunktzaehler++;
							}
					}

				// A line is drawn only if it meets the viewport edges at least twice.
				if(schnittpunktzaehler >= schnittpunkte.Length)
				{
					m_transformVP.TransformCanvas2VP(schnittpunkte[0]);
					m_transformVP.TransformCanvas2VP(schnittpunkte[1]);
					koordPath.StartFigure();
					koordPath.AddLine(schnittpunkte[0].ToPoint(),schnittpunkte[1].ToPoint());
				}
			}

			// Abstandsschnittpunkte Vektoren initialisieren
			double d1 = Math.Sqrt(Math.Pow(m_transformVP.OffsetVP.X - mpE.X, 2) + Math.Pow(m_transformVP.OffsetVP.Y - mpE.Y, 2));
			// Together with d1, the distances from the canvas origin to the four viewport corners;
			// the largest bounds the outermost ring.
			double d2 = Math.Sqrt(Math.Pow(m_transformVP.OffsetVP.X + m_transformVP.Width - mpE.X, 2) + Math.Pow(m_transformVP.OffsetVP.Y - mpE.Y, 2));
			double d3 = Math.Sqrt(Math.Pow(m_transformVP.OffsetVP.X + m_transformVP.Width - mpE.X, 2) + Math.Pow(m_transformVP.OffsetVP.Y + m_transformVP.Height - mpE.Y, 2));
			double d4 = Math.Sqrt(Math.Pow(m_transformVP.OffsetVP.X - mpE.X, 2) + Math.Pow(m_transformVP.OffsetVP.Y + m_transformVP.Height - mpE.Y, 2));
			int rad = (int)Math.Max(Math.Max(d1, d2),Math.Max(d4, d3));
			int rad2 = (int)Math.Min(Math.Min(d1, d2),Math.Min(d4, d3));

			double teilung = Math.Max(scaleInfoHorz.Teilung, scaleInfoVert.Teilung);

			double start_entfernung = 0;
			// If the origin lies between 1.5 viewport sizes before and 2.5 after the offset on
			// both axes, rings start at the first division. Otherwise they start at the
			// nearest-corner distance, converted with the larger zoom factor.
			if((mpE.X >= m_transformVP.OffsetVP.X - m_transformVP.Width * 1.5) &&
				(mpE.X <= m_transformVP.OffsetVP.X + m_transformVP.Width * 2.5) &&
				(mpE.Y >= m_transformVP.OffsetVP.Y - m_transformVP.Height * 1.5) &&
				(mpE.Y <= m_transformVP.OffsetVP.Y + m_transformVP.Height * 2.5))
				rad2 = 0;
			else
				start_entfernung = m_transformVP.ConvertPixel2E(rad2,Math.Max(m_transformVP.ZoomFactors.Horizontal.Value, m_transformVP.ZoomFactors.Vertical.Value));

			// The farthest-corner distance, converted with the smaller zoom factor, sets the last
			// ring.
			double end_entfernung = m_transformVP.ConvertPixel2E(rad,Math.Min(m_transformVP.ZoomFactors.Horizontal.Value, m_transformVP.ZoomFactors.Vertical.Value));

			start_entfernung = start_entfernung / teilung;
			// Turns the start distance into a ring index, truncated and at least 1, so no
			// zero-radius ring is drawn.
			start_entfernung = Math.Max((int)start_entfernung, 1);

			ArrayList myCrossAngles = new ArrayList();

			float start_angle = 0;
			float sweep_angle = 360;
			// Entfernung Bogen
			double xRad = 0;
			double yRad = 0;
			Point mpVP = Point.Empty;
			m_transformVP.TransformCanvas2VP(mpE);
			// Example: with teilung 10 and end_entfernung 35, starting at index 1 gives rings at
			// 10, 20 and 30.
			for(int i=(int)start_entfernung;i*teilung <= end_entfernung;i++)
			{
				xRad = m_transformVP.ConvertE2Pixel(i*teilung,m_transformVP.ZoomFactors.Horizontal.Value);
				yRad = m_transformVP.ConvertE2Pixel(i*teilung,m_transformVP.ZoomFactors.Vertical.Value);
				// AddArc takes a bounding box, so its corner is the centre minus each radius and
				// its size twice each radius. Separate radii per axis make a ring an ellipse when
				// the zooms differ.
				mpVP.X = (int)Math.Round(mpE.X - xRad,0);
				mpVP.Y = (int)Math.Round(mpE.Y - yRad,0);

				start_angle = 0;
				sweep_angle = 360;

				koordPath.StartFigure();
				koordPath.AddArc(mpVP.X, mpVP.Y, (int)Math.Round(xRad*2,0), (int)Math.Round(yRad*2,0), start_angle, sweep_angle);
			}
		}
	}
}
