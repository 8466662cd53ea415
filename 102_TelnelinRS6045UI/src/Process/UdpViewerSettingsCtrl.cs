/*
 * A settings panel for one UDP port number, which it writes straight into a UdpViewerSettingsData
 * object supplied by the caller. The constructor first resolves an optional culture switcher and
 * logger from the lookup. It then builds the controls, applies the current language and copies the
 * stored port into the spinner. After that, every spinner change is pushed back into the same data
 * object.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Ixmerix.UIControlLibrary;
using Telnelin.UIControlLibrary;

using Telnelin.Services;
using Telnelin.RS6045.UDP;

namespace Telnelin.RS6045UI.Process
{
    public class UdpViewerSettingsCtrl : DtmAppContent
    {
        private Lookup m_lookup;
        private log4net.ILog m_logger;

        private I18N.CultureSwitcher m_cultureSwitcher;

        private UdpViewerSettingsData m_udpViewerSettingsData;

        private IContainer components;
        private AppContentLayout m_layout;
        private LeGroupBox m_gbUdpSettings;
        private GroupBoxLayout m_udpSettingsLayout;
        private Label m_lblUdpPort;
        private StrictNumericUpDown m_numericUdpPort;

        public UdpViewerSettingsCtrl(Lookup lookup, ref UdpViewerSettingsData udpViewerSettingsData)
            : base(lookup)
        {
            m_lookup = lookup;
            // UdpViewerSettingsData is a class, so the control and the caller share one object and
            // edits made here are visible to the caller.
            m_udpViewerSettingsData = udpViewerSettingsData;

            // With a null lookup the control still works, just without translation or a logger.
            if (m_lookup != null)
            {
                m_cultureSwitcher = m_lookup.LookFor<I18N.CultureSwitcher>();

                LogService.ILogService logService = m_lookup.LookFor<LogService.ILogService>();
                if (logService != null)
                {
                    m_logger = logService.GetLogger(GetType().ToString());
                }
            }

            InitializeComponent();

            if (m_cultureSwitcher != null)
            {
                m_cultureSwitcher.ApplyLanguage(this);
            }

            // This runs after InitializeComponent because the designer sets the spinner to 9090;
            // copying afterwards makes the stored port win.
            if (m_udpViewerSettingsData != null)
            {
                m_numericUdpPort.Value = m_udpViewerSettingsData.Port;
            }
        }

        /// <summary>
        /// With no data object, the chosen port lives only in the control.
        /// </summary>
        private void m_numericUdpPort_ValueChanged(object sender, EventArgs e)
        {
            if (m_udpViewerSettingsData != null)
            {
                m_udpViewerSettingsData.Port = (int)m_numericUdpPort.Value;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(UdpViewerSettingsCtrl));
            this.m_layout = new AppContentLayout();
            this.m_gbUdpSettings = new LeGroupBox();
            this.m_udpSettingsLayout = new GroupBoxLayout();
            this.m_lblUdpPort = new Label();
            this.m_numericUdpPort = new StrictNumericUpDown();
            this.m_layout.SuspendLayout();
            this.m_gbUdpSettings.SuspendLayout();
            this.m_udpSettingsLayout.SuspendLayout();
            ((ISupportInitialize)(this.m_numericUdpPort)).BeginInit();
            this.SuspendLayout();
            // 
            // m_layout
            // 
            resources.ApplyResources(this.m_layout, "m_layout");
            this.m_layout.BackColor = Color.Transparent;
            this.m_layout.Controls.Add(this.m_gbUdpSettings, 0, 0);
            this.m_layout.Name = "m_layout";
            // 
            // m_gbUdpSettings
            // 
            resources.ApplyResources(this.m_gbUdpSettings, "m_gbUdpSettings");
            this.m_gbUdpSettings.Controls.Add(this.m_udpSettingsLayout);
            this.m_gbUdpSettings.Name = "m_gbUdpSettings";
            // 
            // m_udpSettingsLayout
            // 
            resources.ApplyResources(this.m_udpSettingsLayout, "m_udpSettingsLayout");
            this.m_udpSettingsLayout.BackColor = Color.Transparent;
            this.m_udpSettingsLayout.Controls.Add(this.m_lblUdpPort, 0, 0);
            this.m_udpSettingsLayout.Controls.Add(this.m_numericUdpPort, 1, 0);
            this.m_udpSettingsLayout.Name = "m_udpSettingsLayout";
            // 
            // m_lblUdpPort
            // 
            resources.ApplyResources(this.m_lblUdpPort, "m_lblUdpPort");
            this.m_lblUdpPort.Name = "m_lblUdpPort";
            // 
            // m_numericUdpPort
            // 
            resources.ApplyResources(this.m_numericUdpPort, "m_numericUdpPort");
            this.m_numericUdpPort.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.m_numericUdpPort.Name = "m_numericUdpPort";
            this.m_numericUdpPort.Value = new decimal(new int[] { 9090, 0, 0, 0 });
            this.m_numericUdpPort.ValueChanged += new EventHandler(this.m_numericUdpPort_ValueChanged);
            // 
            // UdpViewerSettingsCtrl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.m_layout);
            this.Name = "UdpViewerSettingsCtrl";
            this.m_layout.ResumeLayout(false);
            this.m_gbUdpSettings.ResumeLayout(false);
            this.m_gbUdpSettings.PerformLayout();
            this.m_udpSettingsLayout.ResumeLayout(false);
            this.m_udpSettingsLayout.PerformLayout();
            ((ISupportInitialize)(this.m_numericUdpPort)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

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
        /// The default of 9999 differs from the designer's 9090, and when a data object is given
        /// the constructor shows this value instead.
        /// </summary>
        private int m_port = 9999;
        private string m_IPFilter = String.Empty;

        public UdpViewerSettingsData()
        {

        }
    }
}
