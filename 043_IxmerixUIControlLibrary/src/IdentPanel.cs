/*
 * Builds the identification head area. IdentPanel docks to the top with a white background, puts
 * an IdentLogo on the right and an IdentLabelGroup on the left, and both size themselves to their
 * content. IdentLabelGroup stacks three auto-sized labels in one table column. Their fonts and
 * colours are taken from Konstanten when the group is created, so a later theme change does not
 * restyle an existing panel. The text properties only forward to the labels.
 */
using System.Drawing;
using System.Windows.Forms;
using Ixmerix.UIControlLibrary.Properties;

namespace Ixmerix.UIControlLibrary
{
    /// <summary>
    /// The three text lines of the identification panel: device name (large), device
    /// description and a line for the specification text.
    /// </summary>
    public class IdentLabelGroup : TableLayoutPanel
    {
        private readonly Label m_deviceName = new Label();
        private readonly Label m_deviceDesc = new Label();
        private readonly Label m_specText = new Label();

        public string DeviceName
        {
            get { return m_deviceName.Text; }
            set { m_deviceName.Text = value; }
        }

        public string DeviceDesc
        {
            get { return m_deviceDesc.Text; }
            set { m_deviceDesc.Text = value; }
        }

        public string SpecText
        {
            get { return m_specText.Text; }
            set { m_specText.Text = value; }
        }

        public IdentLabelGroup()
        {
            this.ColumnCount = 1;
            this.RowCount = 3;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.BackColor = Color.Transparent;
            this.Dock = DockStyle.Left;
            // Left and top offsets are taken from DeviceNameLabel's constants; the right and
            // bottom padding stay zero.
            this.Padding = new Padding(DeviceNameLabel.LeftPadding, DeviceNameLabel.TopPadding, 0, 0);

            Font basis = Konstanten.basisFont;
            // The name is 1.6 times the basis size, so a 9 pt basis font gives a 14.4 pt bold
            // name; each label gets its own new Font.
            Init(m_deviceName, new Font(basis.FontFamily, basis.Size * 1.6f, FontStyle.Bold), Konstanten.colorText);
            Init(m_deviceDesc, new Font(basis.FontFamily, basis.Size, FontStyle.Bold), Konstanten.colorText);
            // The specification line uses the tool bar separator colour instead of the text
            // colour.
            Init(m_specText, new Font(basis.FontFamily, basis.Size, FontStyle.Regular), Konstanten.colorToolBarSeparator);
            this.Controls.Add(m_deviceName, 0, 0);
            this.Controls.Add(m_deviceDesc, 0, 1);
            this.Controls.Add(m_specText, 0, 2);
        }

        private static void Init(Label label, Font font, Color color)
        {
            label.AutoSize = true;
            label.Font = font;
            label.ForeColor = color;
            label.BackColor = Color.Transparent;
            // The 2-unit bottom margin is the only gap between the stacked lines.
            label.Margin = new Padding(0, 0, 0, 2);
        }
    }

    /// <summary>
    /// Identification part of the head area: the company logo on the right and the device's
    /// name, description and specification on the left.
    /// </summary>
    public class IdentPanel : Panel
    {
        private readonly IdentLogo m_companyLogo;
        private readonly IdentLabelGroup m_labelGroup;

        public IdentLogo CompanyLogo
        {
            get { return m_companyLogo; }
        }

        public IdentLabelGroup LabelGroup
        {
            get { return m_labelGroup; }
        }

        public IdentPanel()
        {
            this.Dock = DockStyle.Top;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.BackColor = Color.White;
            // Layout is suspended while both children are added and then runs once, with the
            // right-docked logo and the left-docked labels sharing the width.
            this.SuspendLayout();
            m_companyLogo = new IdentLogo();
            m_companyLogo.Dock = DockStyle.Right;
            m_labelGroup = new IdentLabelGroup();
            this.Controls.Add(m_labelGroup);
            this.Controls.Add(m_companyLogo);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
