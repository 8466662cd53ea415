/*
 * Enables or disables groups of controls according to which radio button is checked. Each
 * registered button owns a list of controls. A click on any registered button enables that
 * button's controls when it is checked and sets every other button's controls to the opposite
 * state. Controls take the button's current Checked state when they are added.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

namespace Ixmerix.UIControlLibrary
{
    public class RadioButtonGroup
    {
        Dictionary<RadioButton, List<Control>> m_RadioButtons = new Dictionary<RadioButton, List<Control>>();

        public void Add(RadioButton button, IEnumerable<Control> controls)
        {
            List<Control> lControls;

            if (m_RadioButtons.TryGetValue(button, out lControls))
            {
                lControls.AddRange(controls);
            }
            else
            {
                lControls = new List<Control>();
                lControls.AddRange(controls);
                m_RadioButtons.Add(button, lControls);
                // The click handler is attached only when a button is first registered, so adding
                // more controls later does not attach it a second time.
                button.Click += radioButton_Click;
            }
            lControls.EnableControl(button.Checked);
        }

        public void Add(RadioButton button, Control control)
        {
            List<Control> lControls;

            if (m_RadioButtons.TryGetValue(button, out lControls))
            {
                lControls.Add(control);
            }
            else
            {
                m_RadioButtons.Add(button, new List<Control> { control });
                button.Click += radioButton_Click;
            }
            control.Enabled = button.Checked;
        }

        public void Remove(RadioButton radioButton)
        {
            radioButton.Click -= radioButton_Click;
            // The dictionary indexer throws KeyNotFoundException when the button was never added.
            m_RadioButtons[radioButton].Clear();
            m_RadioButtons.Remove(radioButton);
        }

        private void radioButton_Click(object sender, EventArgs e)
        {
            RadioButton rb = sender as RadioButton;

            if (rb != null)
            {
                foreach (var pair in m_RadioButtons)
                {
                    if (pair.Key.Equals(rb))
                    {
                        pair.Value.EnableControl(rb.Checked);
                    }
                    else
                    {
                        // Example: clicking checked button A enables A's controls and disables
                        // those of B and C.
                        pair.Value.EnableControl(!rb.Checked);
                    }
                }
            }
        }
    }
}
