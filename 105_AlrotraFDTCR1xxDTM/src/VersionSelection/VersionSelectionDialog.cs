/*
 * Shows the versions listed in Constants.DeviceVersionsDictionary for one device type, preselects
 * the first and, on confirm, stores the choice in SelectedVersionStorage, which re-initialises the
 * parameter data. A device type missing from the dictionary gives an Abort result, an error box
 * and an empty list.
 */
using System;
using System.Windows.Forms;
using Alrotra.FDT.CR1xxDTM.Constants;

namespace Alrotra.FDT.CR1xxDTM.VersionSelection
{
    public partial class VersionSelectionDialog : Form
    {
        public VersionSelectionDialog(SelectedVersionStorage selectedVersionStorage, string deviceType)
        {
            InitializeComponent();

            _selectedVersionStorage = selectedVersionStorage;
            
            //adding the version numbers in the cbox
            _selectionLabel.Text = "Select version of your " + deviceType + " device:";

            if (!Constants.Constants.DeviceVersionsDictionary.ContainsKey(deviceType))
            {
                DialogResult = DialogResult.Abort;
                MessageBox.Show("DeviceVersionsDictionary doesn't contain device type " + deviceType + "! This device has to be included by the developer!");
                
                return;
            }

            // Entries are version strings that must be parseable by System.Version, since confirm
            // turns the chosen one into a Version.
            _selectionCbox.Items.AddRange(Constants.Constants.DeviceVersionsDictionary[deviceType].ToArray());

            if (_selectionCbox.Items.Count > 0)
            {
                _selectionCbox.SelectedIndex = 0;
            }
        }

        private void _confirmBtn_Click(object sender, EventArgs e)
        {
            if (_selectionCbox.SelectedItem == null)
            {
                DialogResult = DialogResult.Abort;
                return;
            }

            // OK is set before the version is stored; the storage's SelectedVersion setter runs
            // ReInit on the parameter data.
            DialogResult = DialogResult.OK;

            _selectedVersionStorage.SelectedVersion = new Version(_selectionCbox.SelectedItem.ToString());
        }
    }
}
