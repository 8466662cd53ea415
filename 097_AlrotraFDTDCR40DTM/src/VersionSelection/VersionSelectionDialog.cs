using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Alrotra.FDT.DCR40DTM.Constants;

namespace Alrotra.FDT.DCR40DTM.VersionSelection
{
    /// <summary>
    /// Dialog displayed at the start of each project, to ask the user for the version of the device used.
    /// </summary>
    public partial class VersionSelectionDialog : Form
    {
        private readonly SelectedVersionStorage _selectedVersionStorage;

        /// <summary>
        /// Constructor of dialog for device version selection.
        /// </summary>
        /// <param name="selectedVersionStorage">IdmPersistance of current DeviceTypeManager.</param>
        /// <param name="deviceType">Current device type e.g. DCR40.</param>
        public VersionSelectionDialog(SelectedVersionStorage selectedVersionStorage, string deviceType)
        {
            InitializeComponent();
            _selectedVersionStorage = selectedVersionStorage;
            selectionLabel.Text = "Select version of your " + deviceType + " device:";
            // For an unknown device type a message is shown from the constructor and the list
            // stays empty, so Confirm can only abort.
            if (!Constants.Constants.DeviceVersionsDictionary.ContainsKey(deviceType))
            {
                DialogResult = DialogResult.Abort;
                MessageBox.Show("DeviceVersionsDictionary doesn't contain device type " + deviceType + "! This device " +
                    "has to be included by the developer!");
                return;
            }
            // Keys are display names. Values are version strings that System.Version must accept,
            // such as "1.2".
            Dictionary<string, string> versions = Constants.Constants.DeviceVersionsDictionary[deviceType];
            selectionCbox.DataSource = new BindingSource(versions, null);
            selectionCbox.DisplayMember = "Key";
            selectionCbox.ValueMember = "Value";
            if (selectionCbox.Items.Count > 0)
            {
                // Preselecting the first entry lets Confirm succeed without the user touching the
                // list.
                selectionCbox.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Sets selected device version and changes DialogResult to DialogResult.OK, which closes VersionSelectionDialog.
        /// </summary>
        /// <param name="sender">Sender of the Click event.</param>
        /// <param name="e">Event type.</param>
        private void confirmBtn_Click(object sender, EventArgs e)
        {
            if (selectionCbox.SelectedItem == null)
            {
                DialogResult = DialogResult.Abort;
                return;
            }
            DialogResult = DialogResult.OK;
            // The setter also reinitialises the parameter data. A value that Version can't parse
            // throws here, after DialogResult is already OK.
            _selectedVersionStorage.SelectedVersion = new Version(selectionCbox.SelectedValue.ToString());
        }
    }
}
