using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Telnelin.I18N;
using Alrotra.PlutoUI.Properties;
using Alrotra.Telegrams.RS.Pluto;

namespace Alrotra.PlutoUI.Diagnosis
{
    /// <summary>
    /// Displays <see cref="EventSignal"/>s for custom filtering.
    /// </summary>
    public partial class DeviceEventSignalsFilter : Form
    {
        private List<EventSignal> _eventSignals;

        /// <summary>
        /// Constructor that creates a list of check boxes for all passed <see cref="EventSignal"/>s.
        /// </summary>
        /// <param name="eventSignals">The list of <see cref="EventSignal"/>s whose visibility is edited.</param>
        /// <param name="cultureSwitcher">Change Language Settings if needed.</param>
        public DeviceEventSignalsFilter(ref List<EventSignal> eventSignals, CultureSwitcher cultureSwitcher)
        {
            // Keeps the caller's list, so confirming changes Visible on the caller's own
            // EventSignal objects.
            _eventSignals = eventSignals;
            InitializeComponent();

            // Localize 
            Text = Properties.Resources.ResourceManager.GetString("EventLogSignalsFilter", cultureSwitcher.Language);
            this._signalsFilterGroupBox.Text = Properties.Resources.ResourceManager.GetString("EventLogSignalsFilter", cultureSwitcher.Language);
            this._btnSelectAll.Text = Properties.Resources.ResourceManager.GetString("SelectAll", cultureSwitcher.Language);
            this._btnDeselectAll.Text = Properties.Resources.ResourceManager.GetString("DeselectAll", cultureSwitcher.Language);
            this._btnOK.Text = Properties.Resources.ResourceManager.GetString("OkButton", cultureSwitcher.Language);
            this._btnCancel.Text = Properties.Resources.ResourceManager.GetString("CancelButton", cultureSwitcher.Language);

            // With an empty list the group box stays empty.
            if (eventSignals.Count > 0)
                InitializeCheckBoxes();
        }

        private void InitializeCheckBoxes()
        {
            // Fill with check boxes
            FillWithCheckBoxes();
            // Redraw the form if more check boxes are present
            Refresh();
        }

        private void FillWithCheckBoxes()
        {
            for (int i = 0; i < _eventSignals.Count; i++)
            {
                var cb = new CheckBox();
                // The tab order follows the order of the signal list.
                cb.TabIndex = i;
                cb.Text = _eventSignals[i].SignalName;
                cb.AutoSize = true;
                cb.Padding = new Padding(25, 0, 0, 0);
                cb.Checked = _eventSignals[i].Visible;

                _signalsFilterGroupBoxLayout.Controls.Add(cb);
            }
        }

        /// <summary>
        /// The layout must hold only check boxes, because each loop casts every control to
        /// CheckBox.
        /// </summary>
        private void CheckVisibility()
        {
            // Check the status of every checkbox and save the result in the signal list
            foreach (CheckBox cb in _signalsFilterGroupBoxLayout.Controls)
            {
                // Check boxes are matched back to signals by their text, so every SignalName must
                // be unique and unchanged. A duplicate name makes SingleOrDefault throw.
                _eventSignals.SingleOrDefault(s => s.SignalName == cb.Text).Visible = cb.Checked;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Visibility is written back only on OK. Cancel has no handler, so it closes without
            // changing any signal.
            CheckVisibility();
        }

        /// <summary>
        /// Only the boxes change here; the signals are updated when the user confirms with OK.
        /// </summary>
        private void _btnSelectAll_Click(object sender, EventArgs e)
        {
            foreach (CheckBox cb in _signalsFilterGroupBoxLayout.Controls)
            {
                cb.Checked = true;
            }
        }

        private void _btnDeselectAll_Click(object sender, EventArgs e)
        {
            foreach (CheckBox cb in _signalsFilterGroupBoxLayout.Controls)
            {
                cb.Checked = false;
            }
        }
    }
}
