/*
 * Chooses a large and a small scanner icon by mounting orientation and RSL200 flag, rotates both
 * for the device orientation, scales them to the current zoom and draws the result centered on the
 * viewport position of the world origin. The constructor loads and then sizes the images;
 * VPSettingsChanged reloads only when orientation or mounting changed, but always rescales and
 * recenters. Draw only paints the cached scaled bitmap at the cached corner. Sizing reads
 * m_imgLarge, so images must be loaded before it runs.
 */
using Telnelin.FieldEditor;
using Telnelin.Geometric;
using System;
using System.Drawing;
using System.Linq;
using Telnelin.FieldEditor.Utils;

namespace Telnelin.RS6045.FieldEditorImpl
{
    public class CenterImage
    {
        /// <summary>
        /// If both scaled width and height come out at or below this, the small icon is used at its
        /// own size instead.
        /// </summary>
        private const int LowerSize = 24; // Minimale Größe (in allen Richtungen) bevor kleines Bild verwendet wird
        private Image m_imgLarge;
        private Image m_imgSmall;
        private Image m_imgScaled;
        /// <summary>
        /// Remembered so VPSettingsChanged can tell whether the images must be reloaded and rotated
        /// again.
        /// </summary>
        private eDeviceOrientation m_lastOrientation;
        private eMountingOrientation m_lastMountingOrientation;
        private ITransformVP m_transformVP;
        private bool m_isRsl200;

        /// <summary>
        /// Gesetzt wenn das Icon gezeichnet werden soll
        /// </summary>
        public bool Visible { get; set; }

        /// <summary>
        /// Viewport pixel position of the scaled image's top-left corner, set by AdustImageSize.
        /// </summary>
        private Point m_pTTopLeft = Point.Empty;

        /// <summary>
        /// Konstruktor der CenterImage-Klasse
        /// </summary>
        /// <param name="transformVP"></param>
        public CenterImage(ITransformVP transformVP, bool isRsl200 = false)
        {
            m_transformVP = transformVP;
            this.Visible = true;
            m_isRsl200 = isRsl200;

            LoadCenterImage(transformVP);
            AdustImageSize(transformVP);
        }

        /// <summary>
        /// Lädt ein neues Mittelpunkt-Icon basierend auf dem neuen Beleuchtungsmodus.
        /// </summary>
        public void LoadCenterImage(ITransformVP transformVP)
        {
            // Without a transform nothing is loaded and the previous images stay.
            if (null == transformVP)
                return;

            // Any mounting orientation other than Top or Side keeps the previously loaded images.
            switch (transformVP.MountingOrientation)
            {
                case eMountingOrientation.Top:
                    m_imgLarge = m_isRsl200 ? Properties.Resources.PlutoImage400 : Properties.Resources.ScannerImage400;
                    m_imgSmall = m_isRsl200 ? Properties.Resources.PlutoImage24 : Properties.Resources.ScannerImage24;
                    break;

                case eMountingOrientation.Side:
                    m_imgLarge = m_isRsl200 ? Properties.Resources.PlutoImageBottomSide400 : Properties.Resources.ScannerImageBottomSide400;
                    m_imgSmall = m_isRsl200 ? Properties.Resources.PlutoImageBottomSide24 : Properties.Resources.ScannerImageBottomSide24;
                    break;
            }
            m_lastMountingOrientation = transformVP.MountingOrientation;

            // Deg0 has no case, so the icons stay unrotated; quarter turns rotate the images in
            // place.
            switch (transformVP.Orientation)
            {
                case eDeviceOrientation.Deg180:
                    // Rotate180FlipX amounts to a vertical mirror, not a pure half turn.
                    m_imgLarge.RotateFlip(RotateFlipType.Rotate180FlipX);
                    m_imgSmall.RotateFlip(RotateFlipType.Rotate180FlipX);
                    break;

                case eDeviceOrientation.Deg270:
                    m_imgLarge.RotateFlip(RotateFlipType.Rotate270FlipNone);
                    m_imgSmall.RotateFlip(RotateFlipType.Rotate270FlipNone);
                    break;

                case eDeviceOrientation.Deg90:
                    m_imgLarge.RotateFlip(RotateFlipType.Rotate90FlipNone);
                    m_imgSmall.RotateFlip(RotateFlipType.Rotate90FlipNone);
                    break;

                // Diagonal orientations cannot use RotateFlip, so RotateImage draws each icon onto
                // a new, larger square bitmap; GDI+ treats positive angles as clockwise on screen.
                case eDeviceOrientation.Deg45:
                    m_imgLarge = RotateImage(-45, m_imgLarge);
                    m_imgSmall = RotateImage(-45, m_imgSmall);
                    break;

                case eDeviceOrientation.Deg315:
                    m_imgLarge = RotateImage(45, m_imgLarge);
                    m_imgSmall = RotateImage(45, m_imgSmall);
                    break;

                case eDeviceOrientation.Deg225:
                    m_imgLarge = RotateImage(-135, m_imgLarge);
                    m_imgSmall = RotateImage(-135, m_imgSmall);
                    break;

                case eDeviceOrientation.Deg135:
                    m_imgLarge = RotateImage(135, m_imgLarge);
                    m_imgSmall = RotateImage(135, m_imgSmall);
                    break;
            }

            m_lastOrientation = transformVP.Orientation;
        }

        public void VPSettingsChanged(ITransformVP transformVP)
        {
            // Each check reloads independently, so a change of both properties loads twice.
            if (m_lastOrientation != transformVP.Orientation)
                LoadCenterImage(transformVP);

            if (m_lastMountingOrientation != transformVP.MountingOrientation)
                LoadCenterImage(transformVP);

            AdustImageSize(transformVP);
        }

        private void AdustImageSize(ITransformVP transformVP)
        {
            // Zoom times 0.35, capped at 2.0: zoom 4 gives 1.4, zoom 10 gives 2.0, and a 400 px
            // wide image at zoom 0.1 becomes 14 px.
            double dFactorV = Math.Min(transformVP.ZoomFactors.Vertical.Value * 0.35, 2.0);
            double dFactorH = Math.Min(transformVP.ZoomFactors.Horizontal.Value * 0.35, 2.0);
            int iPicWidth = (int) (m_imgLarge.Width * dFactorH);
            int iPicHeight = (int) (m_imgLarge.Height * dFactorV);
            // The small icon is taken only when both dimensions are small; it is copied, not
            // scaled.
            if (iPicWidth <= LowerSize && iPicHeight <= LowerSize)
                m_imgScaled = new Bitmap(m_imgSmall);
            else
                m_imgScaled = new Bitmap(m_imgLarge, iPicWidth, iPicHeight);

            // Half the scaled size is subtracted so the icon center sits on the origin; integer
            // division drops an odd pixel.
            Point p = transformVP.TransformE2VP(PointD.Empty).ToPoint();
            m_pTTopLeft.X = p.X - m_imgScaled.Width / 2;
            m_pTTopLeft.Y = p.Y - m_imgScaled.Height / 2;
        }

        #region Helper methods
        /// <summary>
        /// Rotates around the canvas center and returns a new bitmap; the source image is left
        /// unchanged.
        /// </summary>
        private Image RotateImage(float angle, Image bmp)
        {
            // Creating a blank canvas
            float h = bmp.Height;
            float w = bmp.Width;
            // The canvas side is the diagonal, floored, so the image fits at any angle; a 24x24
            // image gives sqrt(1152) = 33.9, so 33.
            int max = Convert.ToInt32(Math.Floor(Math.Sqrt(h * h + w * w)));

            Bitmap workingCanvas = new Bitmap(max, max);

            using (Graphics g = Graphics.FromImage(workingCanvas))
            {
                // Telling the Graphics object to Rotate and then draw the image
                g.TranslateTransform(workingCanvas.Width / 2f, workingCanvas.Height / 2f);
                g.RotateTransform(angle);
                g.TranslateTransform(-(float)workingCanvas.Width / 2, -(float)workingCanvas.Height / 2); //keping image origin at 0,0
                // Offsets the image by half the spare space so it is centered before the rotation
                // applies.
                g.DrawImage(bmp, (max - w) / 2, (max - h) / 2, w, h);
            }

            // Finally Returning the newly created bitmap
            return workingCanvas;
        }

        #endregion

        #region Drawing

        public void Draw(Graphics g)
        {
            if (this.Visible)
                g.DrawImage(m_imgScaled, m_pTTopLeft);
        }

        #endregion
    }
}
