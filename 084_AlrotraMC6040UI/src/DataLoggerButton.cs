/*
 * Shows the data logger as a left-aligned image button in a tool strip, with a tooltip that says
 * whether logging runs and where it writes. The owner calls UpdateLoggingState with the current
 * state and sets LoggingPath, and both refresh the tooltip. While logging is on, a timer swaps the
 * image between the record icon and the plain icon every 750 ms. Switching logging off stops the
 * timer and restores the plain icon. Tooltip texts come from resources, in the language of the
 * CultureSwitcher found through the lookup.
 */
using Telnelin.I18N;
using Telnelin.Services;
using Ixmerix.UIControlLibrary;
using System;
using System.Windows.Forms;

namespace Alrotra.MC6040UI
{
    public class DataLoggerButton
        : LeToolStripButton
    {
        // Fields
        private string m_LoggingPath;
        private bool m_LoggingActive;
        private Lookup m_Lookup;
        private CultureSwitcher m_CultureSwitcher;
        /// <summary>
        /// Says which image the next tick shows: true means the record icon comes next.
        /// </summary>
        private bool m_ToggleState = true;
        private Timer m_ToogleTimer = new Timer();

        // Properties
        public string LoggingPath
        {
            get
            {
                return m_LoggingPath;
            }
            set
            {
                // Setting the path refreshes the tooltip at once, so a path change made while
                // logging shows immediately.
                m_LoggingPath = value;
                UpdateToolTip();
            }
        }

        // Constructor
        public DataLoggerButton(Lookup lookup)
        {
            // Init some variables
            m_Lookup = lookup;
            if (m_Lookup != null)
            {
                // Stays null when no lookup is given, and the name below is then read with a null
                // culture, which the resource manager treats as the current UI culture.
                m_CultureSwitcher = m_Lookup.LookFor<CultureSwitcher>();
            }            

            // Init toggle timer
            m_ToogleTimer.Interval = 750;

            //Such the key of the file
            Name = Properties.Resources.ResourceManager.GetString("Txt_DataLogger", m_CultureSwitcher?.Language);   
            // Text is reused as the first format argument of both tooltip strings.
            Text = Name;

            // Init visualisation
            this.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Alignment = ToolStripItemAlignment.Left;
            this.Image = Ixmerix.UIControlLibrary.Properties.Resources.DataLogger;
        }

        // Methods
        private void UpdateToolTip()
        {       
            if (m_LoggingActive)
            {
                // The logging text takes two arguments, the button text and the path, while the
                // idle text below takes only the button text.
                ToolTipText = String.Format(Properties.Resources.ResourceManager.GetString("Txt_DataLoggerLogging", m_CultureSwitcher.Language), Text, m_LoggingPath);
            }
            else
            {
                ToolTipText = String.Format(Properties.Resources.ResourceManager.GetString("Txt_DataLoggerNotLogging", m_CultureSwitcher.Language), Text);
            }
        }

        public void UpdateLoggingState(bool active)
        {
            // Repeated calls with an unchanged state return here, so the Tick handler is attached
            // only once per switch-on and the blinking is not restarted.
            if (m_LoggingActive == active)
            {
                return;
            }

            m_LoggingActive = active;            
            if (m_LoggingActive)
            {
                UpdateToolTip();

                // Enable toggle timer
                m_ToggleState = true;
                // The handler is attached on each switch-on and detached on each switch-off, so
                // exactly one subscription exists while logging is active. Because m_ToggleState
                // starts as true, the first tick, 750 ms later, shows the record icon.
                m_ToogleTimer.Tick += m_ToogleTimer_Tick;
                m_ToogleTimer.Start();
            }
            else
            {
                UpdateToolTip();

                // Disable toggle timer
                m_ToogleTimer.Stop();
                m_ToogleTimer.Tick -= m_ToogleTimer_Tick;
                // Restores the plain icon in case the timer stopped while the record icon was
                // showing.
                this.Image = Ixmerix.UIControlLibrary.Properties.Resources.DataLogger;
                m_ToggleState = false;
            }
        }

        // Event handlers
        private void m_ToogleTimer_Tick(object sender, EventArgs e)
        {
            // Alternates between the record icon and the plain icon, with one change per tick.
            if (m_ToggleState)
            {
                this.Image = Ixmerix.UIControlLibrary.Properties.Resources.DataLoggerRec;
                m_ToggleState = false;
            }
            else
            {
                this.Image = Ixmerix.UIControlLibrary.Properties.Resources.DataLogger;
                m_ToggleState = true;
            }
        }
    }
}
