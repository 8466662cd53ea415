/*
 * Shows the connected device's identification data as label and read-only text box rows in two
 * table layouts: the first holds named objects tagged "Tech", the second those tagged "Func". The
 * constructor resolves the event client, identity service, alias selector, culture switcher and
 * logger from the lookup, then applies the language to the designer controls. When the control
 * gets a parent, it fills both layouts from the current ident data and subscribes to
 * DeviceIdentDataChanged; when it loses its parent, it unsubscribes. Each update disposes the old
 * rows and rebuilds them in full.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Ixmerix.UIControlLibrary;

using log4net;

using Telnelin.Services;
using Telnelin.I18N;
using Telnelin.RS6045.DeviceIdentityService;
using Telnelin.RS6045UI.Properties;
using Telnelin.DevicePool;
using Telnelin.UIControlLibrary;
using Alrotra.RS.Common;
using Alrotra.Telegrams.RS.Common.Ident;

namespace Telnelin.RS6045UI.Identification
{
    /// <summary>
    /// DTM, die die technischen Daten des an der IU angeschlossenen Gerätes des Typs 6045 anzeigt.
    /// </summary>
    public partial class TechnicalDataCtrl : DtmAppContent
    {
        /// <summary>
        /// Der ComponentLocator, mit dem auf Job-unabhängige Dienste zugegriffen wird.
        /// </summary>
        private Lookup m_lookup;

        /// <summary>
        /// Der EventClient, über den die Oberfläche Events bekommt.
        /// </summary>
        private EventClient m_eventClient;

        /// <summary>
        /// Um Trace ausgeben zu können.
        /// </summary>
        private ILog m_logger;

        /// <summary>
        /// Service für Identifikation. Darüber bekommen wir alle Geräteinformationen.
        /// </summary>
        private IDeviceIdentityService<IdentParamsRsl400> m_identityService;

        /// <summary>
        /// Für die typeindependente Darstellung der Informationen aus der Ident.
        /// </summary>
        private IAliasSelector m_AliasSelector;

        /// <summary>
        /// Ermöglicht den einfachen Zugriff auf den verwendeten CultureInfo.
        /// </summary>
        private CultureSwitcher m_cultureSwitcher;

        /// <summary>
        /// Erstellt eine neue TechnicalDataCtrl.
        /// </summary>
        /// <param name="lookup">Der ComponentLocator.</param>
        public TechnicalDataCtrl(Lookup lookup) : base(lookup)
        {
            m_lookup = lookup;
            InitializeComponent();

            if (m_lookup != null)
            {
                m_eventClient = m_lookup.LookFor<EventClient>();
                m_identityService = m_lookup.LookFor<IDeviceIdentityService<IdentParamsRsl400>>();
                // Looked up by the concrete AliasSelector type and kept through the IAliasSelector
                // interface.
                m_AliasSelector = m_lookup.LookFor<AliasSelector>();
                m_cultureSwitcher = m_lookup.LookFor<CultureSwitcher>();

                Telnelin.LogService.ILogService logService = m_lookup.LookFor<Telnelin.LogService.ILogService>();
                if (logService != null)
                {
                    // The logger is named after the runtime type's full name, so a derived class
                    // gets its own logger name. It stays null without a log service.
                    m_logger = logService.GetLogger(GetType().ToString());
                }
            }
            // Runs after InitializeComponent so the language is applied to controls that already
            // exist. It is skipped when the lookup or the switcher is missing.
            if (m_cultureSwitcher != null)
            {
                m_cultureSwitcher.ApplyLanguage(this);
            }            
        }
        
        /// <summary>
        /// Wird aufgerufen, wenn das übergeordnete Control geändert wird. Wir führen dabei einen initialen Updates aus.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnParentChanged(EventArgs e)
        {
            if (Parent != null)
            {
                // The initial fill runs before subscribing, so the layouts show the current data
                // even if no change event ever arrives.
                UpdateValues(m_identityService.DeviceIdentData);

                m_eventClient.DeviceIdentDataChanged += DeviceIdentDataChanged;
            }
            else
            {
                // Unsubscribing on removal stops the event client from updating a control that is
                // no longer shown.
                m_eventClient.DeviceIdentDataChanged -= DeviceIdentDataChanged;
            }
        }

        private void DeviceIdentDataChanged(object obj)
        {
            // The as cast gives null for any other object type; UpdateValues then clears both
            // layouts and adds no rows.
            UpdateValues(obj as IDeviceIdentityData<IdentParamsRsl400>); 
        }

        /// <summary>
        /// Pairs a display name with its formatted value for one row.
        /// </summary>
        private class Entry
        {
            public string Key { get; set; }
            public string Value { get; set; }

            public Entry(string key, string value)
            {
                Key = key;
                Value = value;
            }
        }

        /// <summary>
        /// Aktualisiert die Daten im Bedienfeld.
        /// </summary>
        private void UpdateValues(IDeviceIdentityData<IdentParamsRsl400> identityData)
        {
            var keyValList_Tech = GetEntryList(identityData, new string[] { "Tech" });

            // Row index within the layout. For example, three entries fill rows 0 to 2, with the
            // label in column 0 and the text box in column 1.
            int row = 0;
            // Old rows are removed and disposed before the new ones are added, so repeated updates
            // neither stack rows nor leave undisposed controls behind.
            ClearAndDispose(m_Layout1.Controls);
            foreach (Entry pair in keyValList_Tech)
            {
                m_Layout1.Controls.Add(GetLabel(pair.Key), 0, row);
                m_Layout1.Controls.Add(GetReadOnlyTextBox(pair.Value), 1, row);
                row++;
            }

            var keyValList_Func = GetEntryList(identityData, new string[] {"Func"});

            row = 0;
            ClearAndDispose(m_Layout2.Controls);
            foreach (Entry pair in keyValList_Func)
            {
                m_Layout2.Controls.Add(GetLabel(pair.Key), 0, row);
                m_Layout2.Controls.Add(GetReadOnlyTextBox(pair.Value), 1, row);
                row++;
            }
        }
        
        /// <summary>
        /// Returns an empty array when identityData is null, when there is no alias selector, or
        /// when the selector finds no device for the ident's family and type. Otherwise it returns
        /// one entry per named object matching the tags, in the order the selector yields them.
        /// </summary>
        private Entry[] GetEntryList(IDeviceIdentityData<IdentParamsRsl400> identityData, string[] tags)
        {
            List<Entry> entryList = new List<Entry>();
            if (identityData != null)
            {
                XmlDevice device = null;
                if (m_AliasSelector != null)
                {
                    device = m_AliasSelector.GetDevice(identityData.IdentParams.DevFamily, identityData.IdentParams.DevType);
                }

                if (device != null)
                {
                    foreach (NamedObject item in m_AliasSelector.GetNamedObjects(new XmlDevice[] { device }, tags))
                    {
                        string value = string.Empty;
                        // The value is looked up for the same device by the string form of
                        // item.Something.
                        object formattedObj = m_AliasSelector.GetFormattedValue(device, item.Something.ToString());
                        // Booleans are shown as the IdentParam_ValueYes or IdentParam_ValueNo
                        // resource string in the switcher's language; every other value uses its
                        // ToString.
                        if (formattedObj is Boolean)
                        {
                            value = ((bool)formattedObj) ?
                                Resources.ResourceManager.GetString("IdentParam_ValueYes", m_cultureSwitcher.Language) :
                                Resources.ResourceManager.GetString("IdentParam_ValueNo", m_cultureSwitcher.Language);
                        }
                        else
                        {
                            value = formattedObj.ToString();
                        }
                        entryList.Add(new TechnicalDataCtrl.Entry(item.Name, value));
                    }
                }
            }
            return entryList.ToArray();
        }

        private static void ClearAndDispose(Control.ControlCollection controls)
        {
            // The controls are copied to an array first because Clear empties the collection
            // without disposing them. With four controls, all four are copied, the collection is
            // emptied, and then each is disposed.
            Control[] old = new Control[controls.Count];
            controls.CopyTo(old, 0);
            controls.Clear();
            foreach (Control c in old)
            {
                c.Dispose();
            }
        }

        /// <summary>
        /// AutoSize sizes the label to its text, and the margins add 7 above and 14 below it.
        /// </summary>
        private Label GetLabel(string text)
        {
            return new Label()
            {
                AutoSize = true,
                Margin = new Padding(3, 7, 3, 14),
                Text = text
            };
        }

        /// <summary>
        /// Anchored left and right so the text box stretches with its column's width.
        /// </summary>
        private ReadOnlyTextBox GetReadOnlyTextBox(string text)
        {
            return new ReadOnlyTextBox()
            {
                Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right,
                Margin = new Padding(3, 3, 10, 12),
                Text = text
            };
        }
        
        /// <summary>
        /// Cleans up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TechnicalDataCtrl));
            this.m_dtmAppContentLayout1 = new Ixmerix.UIControlLibrary.AppContentLayout();
            this.m_GroupBox1 = new Ixmerix.UIControlLibrary.LeGroupBox();
            this.m_Layout1 = new Ixmerix.UIControlLibrary.GroupBoxLayout();
            this.m_GroupBox2 = new Ixmerix.UIControlLibrary.LeGroupBox();
            this.m_Layout2 = new Ixmerix.UIControlLibrary.GroupBoxLayout();
            this.m_dtmAppContentLayout1.SuspendLayout();
            this.m_GroupBox1.SuspendLayout();
            this.m_GroupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_dtmAppContentLayout1
            // 
            resources.ApplyResources(this.m_dtmAppContentLayout1, "m_dtmAppContentLayout1");
            this.m_dtmAppContentLayout1.BackColor = System.Drawing.Color.FromArgb(239, 239, 239);
            this.m_dtmAppContentLayout1.Controls.Add(this.m_GroupBox1, 0, 0);
            this.m_dtmAppContentLayout1.Controls.Add(this.m_GroupBox2, 0, 1);
            this.m_dtmAppContentLayout1.Name = "m_dtmAppContentLayout1";
            // 
            // m_GroupBox1
            // 
            resources.ApplyResources(this.m_GroupBox1, "m_GroupBox1");
            this.m_GroupBox1.Controls.Add(this.m_Layout1);
            this.m_GroupBox1.Name = "m_GroupBox1";
            // 
            // m_Layout1
            // 
            resources.ApplyResources(this.m_Layout1, "m_Layout1");
            this.m_Layout1.BackColor = System.Drawing.Color.Transparent;
            this.m_Layout1.MinimumSize = new System.Drawing.Size(0, 30);
            this.m_Layout1.Name = "m_Layout1";
            // 
            // m_GroupBox2
            // 
            resources.ApplyResources(this.m_GroupBox2, "m_GroupBox2");
            this.m_GroupBox2.Controls.Add(this.m_Layout2);
            this.m_GroupBox2.Name = "m_GroupBox2";
            // 
            // m_Layout2
            // 
            resources.ApplyResources(this.m_Layout2, "m_Layout2");
            this.m_Layout2.BackColor = System.Drawing.Color.Transparent;
            this.m_Layout2.MinimumSize = new System.Drawing.Size(0, 30);
            this.m_Layout2.Name = "m_Layout2";
            // 
            // TechnicalDataCtrl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.m_dtmAppContentLayout1);
            this.Name = "TechnicalDataCtrl";
            this.m_dtmAppContentLayout1.ResumeLayout(false);
            this.m_dtmAppContentLayout1.PerformLayout();
            this.m_GroupBox1.ResumeLayout(false);
            this.m_GroupBox1.PerformLayout();
            this.m_GroupBox2.ResumeLayout(false);
            this.m_GroupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.ComponentModel.IContainer components;
        private Ixmerix.UIControlLibrary.AppContentLayout m_dtmAppContentLayout1;
        private Ixmerix.UIControlLibrary.LeGroupBox m_GroupBox1;
        private Ixmerix.UIControlLibrary.LeGroupBox m_GroupBox2;
        private Ixmerix.UIControlLibrary.GroupBoxLayout m_Layout1;
        private Ixmerix.UIControlLibrary.GroupBoxLayout m_Layout2;
    }
}
