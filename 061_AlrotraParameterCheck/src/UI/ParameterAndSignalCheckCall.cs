using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Alrotra.Parameter.Check;
using Telnelin.I18N;
using Telnelin.ModelDataService;
using Telnelin.Parameter;
using Telnelin.Services;
using log4net;

namespace Alrotra.Parameter.UI
{
    /// <summary>
    /// The check a user runs on the parameter containers of a DTM (RS6045View's "parameter and signal
    /// check", before a download, after an import): ParameterCheck finds the invalid values, and the
    /// entries are shown to the user in a list. Returns true when nothing is invalid, or when only
    /// entries that may stay as they are were found and the user chose to go on with the download.
    /// </summary>
    public static class ParameterAndSignalCheckCall
    {
        public static bool PerformParameterAndSignalCheck(Lookup lookup, ILog logger, string currentVersionString,
            List<IModelDataService> modelDataServices, bool isDownload = false)
        {
            List<IParameterContainer> containers = modelDataServices
                .Where(service => service != null)
                .Select(service => service.ParamContainer)
                .ToList();

            List<ParameterInvalidValueEntry> mustChange;
            List<ParameterInvalidValueEntry> canChange;
            ParameterCheck.PerformParameterCheck(lookup, logger, currentVersionString, containers, out mustChange, out canChange);

            if (mustChange.Count == 0 && canChange.Count == 0)
                return true;

            CultureSwitcher cultureSwitcher = lookup != null ? lookup.LookFor<CultureSwitcher>() : null;
            var culture = cultureSwitcher != null ? cultureSwitcher.Language : null;
            var rm = Check.Properties.Resources.ResourceManager;

            bool canContinue = isDownload && mustChange.Count == 0;
            string text = rm.GetString(mustChange.Count > 0 ? "MsgParameterMustBeChanged"
                                       : canContinue ? "MsgParameterCanBeChangedContinue" : "MsgParameterCanBeChanged", culture);

            using (var form = new Form())
            {
                form.Text = rm.GetString("ParameterCheckCaption", culture);
                form.Size = new Size(700, 400);
                form.StartPosition = FormStartPosition.CenterScreen;

                var grid = new DataGridView
                {
                    Dock = DockStyle.Fill,
                    ReadOnly = true,
                    AllowUserToAddRows = false,
                    AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
                    DataSource = mustChange.Concat(canChange).ToList(),
                };
                var label = new Label { Dock = DockStyle.Top, Height = 40, Text = text };
                var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
                var ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
                buttons.Controls.Add(ok);
                form.AcceptButton = ok;
                if (canContinue)
                {
                    var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
                    buttons.Controls.Add(cancel);
                    form.CancelButton = cancel;
                }
                form.Controls.Add(grid);
                form.Controls.Add(label);
                form.Controls.Add(buttons);

                DialogResult result = form.ShowDialog();
                return canContinue && result == DialogResult.OK;
            }
        }
    }
}
