using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Ixmerix.UIControlLibrary
{
        /// <summary>
        /// Gruppe von ToolStripButtons, bei denen sich zur selben Zeit immer nur ein Button gedrückt sein kann.
        /// </summary>
        public class ToolStripButtonGroup<T> where T : ToolStripItem
        {
            /// <summary>
            /// Fügt einen Button der Gruppe hinzu.
            /// </summary>
            /// <param name="button">Hinzuzufügender Button</param>
            public void Add(T button)
            {
                // Items that are neither ToolStripButton nor LeToolStripSplitButton are ignored
                // silently.
                if (button is ToolStripButton)
                {
                    (button as ToolStripButton).CheckedChanged += button_CheckedChanged;
                    // Adding the same button twice subscribes its handler twice and lists it
                    // twice.
                    m_Buttons.Add(button);
                    return;
                }

                // Methode 'button_Click' nicht verwenden, da Event nur ausgeloest wird,
                // wenn der Button nicht schon auf 'true' gesetzt ist
                if (button is LeToolStripSplitButton)
                {
                    (button as LeToolStripSplitButton).CheckedChanged += button_CheckedChanged;
                    m_Buttons.Add(button);
                }
            }
           
            /// <summary>
            /// Behandelt das 'CheckedChanged'-Event jedes Buttons in der Gruppe.<br />
            /// Wird ein Button gedrückt, sind alle anderen nicht mehr gedrückt.
            /// </summary>
            /// <param name="sender">Loeser des Events</param>
            /// <param name="e">Event</param>
            private void button_CheckedChanged(object sender, EventArgs e)
            {
                bool isChecked = true;
                // Starts as true so an unknown sender type still unchecks the others.
                if (sender is ToolStripButton)
                {
                    isChecked = (sender as ToolStripButton).Checked;
                }
                else if (sender is LeToolStripSplitButton)
                {
                    isChecked = (sender as LeToolStripSplitButton).Checked;
                }

                // nur derjenige soll auf checked bleiben, der die Aktion absetzt
                if (!isChecked)
                {
                    return;
                }

                foreach (ToolStripItem tempButton in m_Buttons)
                {
                    // Unchecking the others raises their CheckedChanged with isChecked false,
                    // which returns early, so there is no cascade.
                    if (!sender.Equals(tempButton))
                    {
                        if (tempButton is ToolStripButton)
                        {
                            (tempButton as ToolStripButton).Checked = false;
                        }
                        else if (tempButton is LeToolStripSplitButton)
                        {
                            (tempButton as LeToolStripSplitButton).Checked = false;
                        }
                    }
                }
            }

            /// <summary>
            /// Die Buttons der Gruppe.
            /// </summary>
            private List<T> m_Buttons = new List<T>();

            /// <summary>
            /// The group counts as enabled only when every button is; an empty group reports true.
            /// </summary>
            public bool Enabled
            {
                get
                {
                    foreach (ToolStripItem button in m_Buttons)
                    {
                        if (!button.Enabled)
                        {
                            return false;
                        }
                    }

                    return true;
                }
                set
                {
                    foreach (ToolStripItem button in m_Buttons)
                    {
                        button.Enabled = value;
                    }
                }
            }
        }
}
