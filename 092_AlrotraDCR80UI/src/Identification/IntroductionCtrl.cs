/*
 * Builds a bold heading label and an HTML view. When a lookup is given, it fills the heading from
 * the DTM found in the lookup and loads an HTML file into the view. The file's path comes from the
 * "IntroductionHtml" entry of the DataStorage. Every step is optional: a missing lookup, DTM,
 * storage entry or file leaves its part blank, and none of these raises an error.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using dtmMANAGERWrapper;
using Telnelin.Common.Data;
using Telnelin.Help;
using Telnelin.Services;

namespace Alrotra.DCR80UI.Identification
{
    /// <summary>
    /// The "Device Image" page of the Identification tab (091 asks for it): the device's name and
    /// tag and the introduction the device type names ("IntroductionHtml", set by the DTM), shown
    /// by 113's HtmlPageView.
    /// </summary>
    public class IntroductionCtrl : UserControl
    {
        private Label deviceLabel;
        private HtmlPageView introductionBox;

        public IntroductionCtrl(Lookup lookup)
        {
            this.deviceLabel = new Label();
            this.introductionBox = new HtmlPageView();
            this.SuspendLayout();
            this.deviceLabel.AutoSize = true;
            this.deviceLabel.Font = new Font(this.Font.FontFamily, 12F, FontStyle.Bold);
            this.deviceLabel.Location = new Point(10, 10);
            this.deviceLabel.Name = "deviceLabel";
            this.introductionBox.Location = new Point(10, 45);
            this.introductionBox.Size = new Size(680, 400);
            this.introductionBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.introductionBox.Name = "introductionBox";
            this.Controls.Add(this.deviceLabel);
            this.Controls.Add(this.introductionBox);
            this.Name = "IntroductionCtrl";
            this.Size = new Size(700, 472);
            this.ResumeLayout(false);
            this.PerformLayout();

            // The layout is finished before this check, so without a lookup the page still shows,
            // with an empty label and an empty view.
            if (lookup == null)
                return;

            var dtm = lookup.LookFor<CdmDTMBase>();
            if (dtm != null)
            {
                // The heading is the device type name, then two spaces, then the GUI label.
                this.deviceLabel.Text = dtm.GetDeviceType().GetVerInfo_Name() + "  " + dtm.GetSystemGuiLabel();
            }

            var config = lookup.LookFor<DataStorage>();
            if (config != null && config.Contains("IntroductionHtml"))
            {
                string file = config.Get<string>("IntroductionHtml");
                if (!string.IsNullOrEmpty(file))
                {
                    // A relative name is joined to "Dtm.Dir" only when that key exists. For
                    // example, "intro.html" with "Dtm.Dir" set to "dir" becomes "dir\intro.html".
                    // Without the key, the name stays relative to the process's current directory.
                    if (!Path.IsPathRooted(file) && config.Contains("Dtm.Dir"))
                        file = Path.Combine(config.Get<string>("Dtm.Dir"), file);
                    // The Uri constructor needs an absolute path, so the location passed with the
                    // HTML text is made full first.
                    if (File.Exists(file))
                        this.introductionBox.ShowHtml(File.ReadAllText(file), new Uri(Path.GetFullPath(file)));
                }
            }
        }
    }
}
