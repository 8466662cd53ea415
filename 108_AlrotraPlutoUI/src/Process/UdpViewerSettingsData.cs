/*
 * Plain settings holder whose two properties read and write backing fields that start with
 * defaults.
 */
using System;

namespace Alrotra.PlutoUI.Process
{
    public class UdpViewerSettingsData
    {
        public int Port
        {
            get { return m_port; }
            set { m_port = value; }
        }

        public string IPFilter
        {
            get { return m_IPFilter; }
            set { m_IPFilter = value; }
        }

        /// <summary>
        /// Setters do no checks, so any int or a null filter is stored as given.
        /// </summary>
        private int m_port = 9999;
        private string m_IPFilter = String.Empty;
    }
}
