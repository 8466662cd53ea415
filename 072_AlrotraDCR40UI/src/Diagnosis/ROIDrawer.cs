/*
 * Draws a region of interest as a rectangle outline. Position and size come from a
 * RoiSettingsCtrl, and an adjustable pixel offset is added to the position.
 */
using System.Drawing;
using System.Windows.Forms;
using Alrotra.DCR40UI.Configuration;


namespace Alrotra.DCR40UI.Diagnosis
{
    public class ROIDrawer
    {
        private readonly Color _color;
        private Point _offsetLocation;
        private readonly RoiSettingsCtrl _settings;

        public ROIDrawer(RoiSettingsCtrl settingsCtrl, Color clr)
            : this(settingsCtrl, clr, new Point(0, 0))
        {
        }

        public ROIDrawer(RoiSettingsCtrl settingsCtrl, Color clr, Point offset)
        {
            _settings = settingsCtrl;
            _color = clr;
            _offsetLocation = offset;
        }

        public Point OffsetLocation
        {
            get
            {
                return _offsetLocation;
            }
            set
            {
                _offsetLocation = value;
            }
        }

        public void Draw(Graphics g)
        {
            int size = 4;
            // Settings values are truncated to whole pixels and then shifted by OffsetLocation.
            int offsetX = _offsetLocation.X + (int)_settings.XOffset;
            int offsetY = _offsetLocation.Y + (int)_settings.YOffset;
            int width = (int)_settings.RoiWidth;
            int heigth = (int)_settings.RoiHeight;
            Point firstPoint;
            Size firstSize;
            // Pen width follows the region size: 1 when either side is below 4 pixels, 2 when
            // either side is below 10, otherwise 4. For the wider pens the outline is moved in by
            // half the width and shrunk by the full width, so the stroke, which is centered on the
            // outline, stays inside the region. For example, 8 x 20 at (0,0) gives width 2 and a
            // rectangle at (1,1) sized 6 x 18.
            if (width < 4 || heigth < 4)
            {
                size = 1;
                firstPoint = new Point(offsetX, offsetY);
                firstSize = new Size(width, heigth);
            }
            else
            {
                if (width < 10 || heigth < 10)
                {
                    size = 2;
                }
                firstPoint = new Point(offsetX + size / 2, offsetY + size / 2);
                firstSize = new Size(width - size, heigth - size);
            }

            Pen pen = new Pen(_color, size);
            g.DrawRectangle(pen, new Rectangle(firstPoint, firstSize));
        }
    }
}
