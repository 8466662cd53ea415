/*
 * Shows the RS6045 editor's display options on a settings page and writes each change straight
 * back into the DataStorage found through the Lookup. The radio buttons and check boxes hold the
 * current state: the two orientation properties read and set them, and ShowDisplayOptions loads
 * them from storage. Each change handler stores its value under an "RS6045Editor." key, marks that
 * key Persistent and sets m_Changed. When the control is removed from its parent after a change,
 * it tells the rest of the program through EventClient.FireEditorDisplayOptionsChanged.
 */
using Telnelin.Common;
using Telnelin.Common.Data;
using Telnelin.FieldEditor;
using Telnelin.I18N;
using Telnelin.Services;
using Telnelin.UIControlLibrary;
using Alrotra.RS.Common;
using Ixmerix.UIControlLibrary;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ResourceManager = System.Resources.ResourceManager;

namespace Telnelin.RS6045UI.Settings
{
    public class SFEditorOptionsCtrl : DtmAppContent
    {
        /// <summary>
        /// Set by every change handler, cleared after each reload on attach, and read on detach to
        /// decide whether to send the changed-options event.
        /// </summary>
        private bool              m_Changed;
        /// <summary>
        /// Kept after construction because OnParentChanged looks up the EventClient on demand
        /// rather than caching it.
        /// </summary>
        private Lookup            m_lookup;
        /// <summary>
        /// Null when no Lookup or no DataStorage is available; ShowDisplayOptions then does nothing
        /// and the designer defaults stay on screen.
        /// </summary>
        private DataStorage       m_dtmUserConfig;
        private CultureSwitcher   m_cultureSwitcher;
        private IContainer        components;
        private LeGroupBox        m_gbOrientation;
        private RadioButton       m_rbLeft;
        private RadioButton       m_rbRight;
        private RadioButton       m_rbBottom;
        private RadioButton       m_rbTop;
        private LeGroupBox        m_gbPresentation;
        private CheckBox          m_chkInch;
        private CheckBox          m_chkPolar;
        private LeGroupBox        m_gbEditorBehavior;
        private CheckBox          m_chk180Degree;
        private CheckBox          m_chkPropZoom;
        private AppContentLayout  m_layout;
        private GroupBoxLayout    m_editorBehaviorLayout;
        private GroupBoxLayout    m_presentationLayout;
        private GroupBoxLayout    m_orientationLayout;
        private LeGroupBox        m_gbMountingOrientation;
        private GroupBoxLayout    groupBoxLayout1;
        private RadioButton       m_rbStandard;
        private RadioButton       m_rbUpsideDown;

        /// <summary>
        /// The four radio buttons are the only storage for this value. They share one layout panel,
        /// so checking one clears the other three.
        /// </summary>
        public eDeviceOrientation DeviceOrientation
        {
            get
            {
                // First check for top and bottom, because sensor usualy is mounted
                // in top or bottom position and the software is usually more often
                // rotated in portrait mode instead of landscape mode:
                if (m_rbTop.Checked)
                {
                    // Top is checked first, so Top wins if more than one button were ever checked.
                    return eDeviceOrientation.Top;
                }

                if (m_rbBottom.Checked)
                {
                    return eDeviceOrientation.Bottom;
                }

                if (m_rbRight.Checked)
                {
                    return eDeviceOrientation.Right;
                }

                if (m_rbLeft.Checked)
                {
                    return eDeviceOrientation.Left;
                }

                // Reached only if no button is checked, so the getter always returns a defined
                // direction.
                return eDeviceOrientation.Top;
            }

            private set
            {
                switch (value)
                {
                    case eDeviceOrientation.Top:
                        m_rbTop.Checked = true;
                        break;

                    case eDeviceOrientation.Bottom:
                        m_rbBottom.Checked = true;
                        break;

                    case eDeviceOrientation.Left:
                        m_rbLeft.Checked = true;
                        break;

                    case eDeviceOrientation.Right:
                        m_rbRight.Checked = true;
                        break;

                    // An integer from storage that matches none of the four cases lands here and
                    // shows as Top.
                    default:
                        m_rbTop.Checked = true;
                        break;
                }
            }
        }

        /// <summary>
        /// Works like DeviceOrientation, using the two buttons in groupBoxLayout1. That panel is a
        /// separate group from the four direction buttons, so the two choices never clear each
        /// other.
        /// </summary>
        public eMountingOrientation MountingOrientation
        {
            get
            {
                if (m_rbStandard.Checked)
                {
                    return eMountingOrientation.Standard;
                }

                if (m_rbUpsideDown.Checked)
                {
                    return eMountingOrientation.UpsideDown;
                }

                return eMountingOrientation.Standard;
            }

            private set
            {
                switch (value)
                {
                    case eMountingOrientation.Standard:
                        m_rbStandard.Checked = true;
                        break;

                    case eMountingOrientation.UpsideDown:
                        m_rbUpsideDown.Checked = true;
                        break;

                    default:
                        m_rbStandard.Checked = true;
                        break;
                }
            }
        }

        /// <summary>
        /// The order matters: controls are built, then translated, then filled from storage, and
        /// only then are the handlers attached. Loading therefore does not write values back or set
        /// m_Changed.
        /// </summary>
        public SFEditorOptionsCtrl( Lookup lookup )
            : base( lookup )
        {
            m_lookup = lookup;

            InitializeComponent();

            if( m_lookup != null )
            {
                m_dtmUserConfig = m_lookup.LookFor<DataStorage>();
                m_cultureSwitcher = m_lookup.LookFor<CultureSwitcher>();
            }

            if( m_cultureSwitcher != null )
            {
                // Run after InitializeComponent so the translated texts replace the ones the
                // resources applied.
                m_cultureSwitcher.ApplyLanguage( this );
            }

            ShowDisplayOptions();

            m_rbTop.CheckedChanged += Orientation_CheckedChanged;
            m_rbBottom.CheckedChanged += Orientation_CheckedChanged;
            m_rbLeft.CheckedChanged += Orientation_CheckedChanged;
            m_rbRight.CheckedChanged += Orientation_CheckedChanged;

            m_rbStandard.CheckedChanged += MountingOrientation_CheckedChanged;
            m_rbUpsideDown.CheckedChanged += MountingOrientation_CheckedChanged;

            m_chkPolar.CheckedChanged += ShowPolar_CheckedChanged;
            m_chkInch.CheckedChanged += ShowInch_CheckedChanged;
            m_chkPropZoom.CheckedChanged += PropZoom_CheckedChanged;
            m_chk180Degree.CheckedChanged += Limit180_CheckedChanged;

        }
        #region Functions

        /// <summary>
        /// Public so a caller can reload the page. Enum values are stored as int and cast back, so
        /// an unknown number falls to the setters' default cases.
        /// </summary>
        public void ShowDisplayOptions()
        {
            if (m_dtmUserConfig == null)
            {
                return;
            }

            DeviceOrientation = (eDeviceOrientation)m_dtmUserConfig.Get<int>("RS6045Editor.DeviceOrientation");
            MountingOrientation = (eMountingOrientation)m_dtmUserConfig.Get<int>( "RS6045Editor.MountingOrientation" );
            m_chkPolar.Checked = m_dtmUserConfig.Get<bool>("RS6045Editor.DisplayPolarAxis");
            m_chkInch.Checked = m_dtmUserConfig.Get<bool>("RS6045Editor.DisplayInchScale");
            m_chkPropZoom.Checked = m_dtmUserConfig.Get<bool>("RS6045Editor.ProportionalZoom");
            m_chk180Degree.Checked = m_dtmUserConfig.Get<bool>("RS6045Editor.Limit180Degree");
        }

        /// <summary>
        /// The event fires on the button being cleared and on the one being checked. The rb.Checked
        /// test keeps only the second, so each switch gives one write, for example Top to Left
        /// stores Left once.
        /// </summary>
        private void Orientation_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rb = sender as RadioButton;
            if (rb != null && rb.Checked)
            {
                // Reads the value back through the property rather than from the sender, so the
                // stored value follows the getter's priority order.
                m_dtmUserConfig.Set("RS6045Editor.DeviceOrientation", (int)DeviceOrientation);
                m_dtmUserConfig.SetStorageType("RS6045Editor.DeviceOrientation", StorageType.Persistent);
                m_Changed = true;
            }
        }

        private void MountingOrientation_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rb = sender as RadioButton;
            if( rb != null && rb.Checked )
            {
                m_dtmUserConfig.Set( "RS6045Editor.MountingOrientation", (int)MountingOrientation );
                m_dtmUserConfig.SetStorageType( "RS6045Editor.MountingOrientation", StorageType.Persistent );
                m_Changed = true;
            }
        }

        /// <summary>
        /// Check boxes have no such filter because both checking and clearing are real changes to
        /// store.
        /// </summary>
        private void ShowPolar_CheckedChanged(object sender, EventArgs e)
        {
            m_dtmUserConfig.Set("RS6045Editor.DisplayPolarAxis", m_chkPolar.Checked);
            m_dtmUserConfig.SetStorageType("RS6045Editor.DisplayPolarAxis", StorageType.Persistent);
            m_Changed = true;
        }

        private void ShowInch_CheckedChanged(object sender, EventArgs e)
        {
            m_dtmUserConfig.Set("RS6045Editor.DisplayInchScale", m_chkInch.Checked);
            m_dtmUserConfig.SetStorageType("RS6045Editor.DisplayInchScale", StorageType.Persistent);
            m_Changed = true;
        }

        private void PropZoom_CheckedChanged(object sender, EventArgs e)
        {
            m_dtmUserConfig.Set("RS6045Editor.ProportionalZoom", m_chkPropZoom.Checked);
            m_dtmUserConfig.SetStorageType("RS6045Editor.ProportionalZoom", StorageType.Persistent);
            m_Changed = true;
        }

        private void Limit180_CheckedChanged(object sender, EventArgs e)
        {
            m_dtmUserConfig.Set("RS6045Editor.Limit180Degree", m_chk180Degree.Checked);
            m_dtmUserConfig.SetStorageType("RS6045Editor.Limit180Degree", StorageType.Persistent);
            m_Changed = true;
        }

        /// <summary>
        /// Attach and detach of the page both come through here, and Parent tells them apart.
        /// </summary>
        protected override void OnParentChanged( EventArgs e )
        {
            base.OnParentChanged( e );

            if( this.Parent != null )
            {
                // Reloading can set controls to new values, which fires the handlers and sets
                // m_Changed. The flag is cleared after the reload so that values read from storage
                // do not count as user changes.
                ShowDisplayOptions();
                m_Changed = false;
                return;
            }

            // When the page is detached with no change, nothing is sent. If there is no Lookup or
            // no EventClient, the change stays in storage but no event goes out.
            if( m_Changed )
            {
                EventClient eventClient = null;

                if( m_lookup != null )
                {
                    eventClient = m_lookup.LookFor<EventClient>();
                }

                if( eventClient != null )
                {
                    eventClient.FireEditorDisplayOptionsChanged();
                }
            }
        }
        #endregion
        #region Dispose() & InitializeComponent()
        /// <summary>
        /// The designer container is released only on an explicit Dispose, not during finalization.
        /// The base cleanup runs in both cases.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        //
        // Required by Microsoft's Forms-Designer. Do not modify the contents of this method.
        //
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof (SFEditorOptionsCtrl));
            this.m_gbOrientation = new LeGroupBox();
            this.m_orientationLayout = new GroupBoxLayout();
            this.m_rbTop = new RadioButton();
            this.m_rbBottom = new RadioButton();
            this.m_rbLeft = new RadioButton();
            this.m_rbRight = new RadioButton();
            this.m_gbPresentation = new LeGroupBox();
            this.m_presentationLayout = new GroupBoxLayout();
            this.m_chkPolar = new CheckBox();
            this.m_chkInch = new CheckBox();
            this.m_gbEditorBehavior = new LeGroupBox();
            this.m_editorBehaviorLayout = new GroupBoxLayout();
            this.m_chkPropZoom = new CheckBox();
            this.m_chk180Degree = new CheckBox();
            this.m_layout = new AppContentLayout();
            this.m_gbMountingOrientation = new LeGroupBox();
            this.groupBoxLayout1 = new GroupBoxLayout();
            this.m_rbStandard = new RadioButton();
            this.m_rbUpsideDown = new RadioButton();
            this.m_gbOrientation.SuspendLayout();
            this.m_orientationLayout.SuspendLayout();
            this.m_gbPresentation.SuspendLayout();
            this.m_presentationLayout.SuspendLayout();
            this.m_gbEditorBehavior.SuspendLayout();
            this.m_editorBehaviorLayout.SuspendLayout();
            this.m_layout.SuspendLayout();
            this.m_gbMountingOrientation.SuspendLayout();
            this.groupBoxLayout1.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_gbOrientation
            // 
            resources.ApplyResources(this.m_gbOrientation, "m_gbOrientation");
            this.m_gbOrientation.Controls.Add(this.m_orientationLayout);
            this.m_gbOrientation.Name = "m_gbOrientation";
            // 
            // m_orientationLayout
            // 
            resources.ApplyResources(this.m_orientationLayout, "m_orientationLayout");
            this.m_orientationLayout.BackColor = System.Drawing.Color.Transparent;
            this.m_orientationLayout.Controls.Add(this.m_rbTop, 0, 0);
            this.m_orientationLayout.Controls.Add(this.m_rbBottom, 0, 1);
            this.m_orientationLayout.Controls.Add(this.m_rbLeft, 1, 1);
            this.m_orientationLayout.Controls.Add(this.m_rbRight, 1, 0);
            this.m_orientationLayout.Name = "m_orientationLayout";
            // 
            // m_rbTop
            // 
            resources.ApplyResources(this.m_rbTop, "m_rbTop");
            this.m_rbTop.Checked = true;
            this.m_rbTop.Name = "m_rbTop";
            this.m_rbTop.TabStop = true;
            this.m_rbTop.Tag = "";
            this.m_rbTop.UseVisualStyleBackColor = true;
            // 
            // m_rbBottom
            // 
            resources.ApplyResources(this.m_rbBottom, "m_rbBottom");
            this.m_rbBottom.Name = "m_rbBottom";
            this.m_rbBottom.Tag = "";
            this.m_rbBottom.UseVisualStyleBackColor = true;
            // 
            // m_rbLeft
            // 
            resources.ApplyResources(this.m_rbLeft, "m_rbLeft");
            this.m_rbLeft.Name = "m_rbLeft";
            this.m_rbLeft.Tag = "";
            this.m_rbLeft.UseVisualStyleBackColor = true;
            // 
            // m_rbRight
            // 
            resources.ApplyResources(this.m_rbRight, "m_rbRight");
            this.m_rbRight.Name = "m_rbRight";
            this.m_rbRight.Tag = "";
            this.m_rbRight.UseVisualStyleBackColor = true;
            // 
            // m_gbPresentation
            // 
            resources.ApplyResources(this.m_gbPresentation, "m_gbPresentation");
            this.m_gbPresentation.Controls.Add(this.m_presentationLayout);
            this.m_gbPresentation.Name = "m_gbPresentation";
            // 
            // m_presentationLayout
            // 
            resources.ApplyResources(this.m_presentationLayout, "m_presentationLayout");
            this.m_presentationLayout.BackColor = System.Drawing.Color.Transparent;
            this.m_presentationLayout.Controls.Add(this.m_chkPolar, 0, 0);
            this.m_presentationLayout.Controls.Add(this.m_chkInch, 0, 1);
            this.m_presentationLayout.Name = "m_presentationLayout";
            // 
            // m_chkPolar
            // 
            resources.ApplyResources(this.m_chkPolar, "m_chkPolar");
            this.m_chkPolar.Name = "m_chkPolar";
            this.m_chkPolar.UseVisualStyleBackColor = true;
            // 
            // m_chkInch
            // 
            resources.ApplyResources(this.m_chkInch, "m_chkInch");
            this.m_chkInch.Name = "m_chkInch";
            this.m_chkInch.UseVisualStyleBackColor = true;
            // 
            // m_gbEditorBehavior
            // 
            resources.ApplyResources(this.m_gbEditorBehavior, "m_gbEditorBehavior");
            this.m_gbEditorBehavior.Controls.Add(this.m_editorBehaviorLayout);
            this.m_gbEditorBehavior.Name = "m_gbEditorBehavior";
            // 
            // m_editorBehaviorLayout
            // 
            resources.ApplyResources(this.m_editorBehaviorLayout, "m_editorBehaviorLayout");
            this.m_editorBehaviorLayout.BackColor = System.Drawing.Color.Transparent;
            this.m_editorBehaviorLayout.Controls.Add(this.m_chkPropZoom, 0, 0);
            this.m_editorBehaviorLayout.Controls.Add(this.m_chk180Degree, 0, 1);
            this.m_editorBehaviorLayout.Name = "m_editorBehaviorLayout";
            // 
            // m_chkPropZoom
            // 
            resources.ApplyResources(this.m_chkPropZoom, "m_chkPropZoom");
            this.m_chkPropZoom.Checked = true;
            this.m_chkPropZoom.CheckState = CheckState.Checked;
            this.m_chkPropZoom.Name = "m_chkPropZoom";
            this.m_chkPropZoom.UseVisualStyleBackColor = true;
            // 
            // m_chk180Degree
            // 
            resources.ApplyResources(this.m_chk180Degree, "m_chk180Degree");
            this.m_chk180Degree.Name = "m_chk180Degree";
            this.m_chk180Degree.UseVisualStyleBackColor = true;
            // 
            // m_layout
            // 
            resources.ApplyResources(this.m_layout, "m_layout");
            this.m_layout.BackColor = System.Drawing.Color.Transparent;
            this.m_layout.Controls.Add(this.m_gbMountingOrientation, 0, 1);
            this.m_layout.Controls.Add(this.m_gbEditorBehavior, 0, 3);
            this.m_layout.Controls.Add(this.m_gbOrientation, 0, 0);
            this.m_layout.Controls.Add(this.m_gbPresentation, 0, 2);
            this.m_layout.Name = "m_layout";
            // 
            // m_gbMountingOrientation
            // 
            resources.ApplyResources(this.m_gbMountingOrientation, "m_gbMountingOrientation");
            this.m_gbMountingOrientation.Controls.Add(this.groupBoxLayout1);
            this.m_gbMountingOrientation.Name = "m_gbMountingOrientation";
            // 
            // groupBoxLayout1
            // 
            resources.ApplyResources(this.groupBoxLayout1, "groupBoxLayout1");
            this.groupBoxLayout1.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxLayout1.Controls.Add(this.m_rbStandard, 0, 0);
            this.groupBoxLayout1.Controls.Add(this.m_rbUpsideDown, 1, 0);
            this.groupBoxLayout1.Name = "groupBoxLayout1";
            // 
            // m_rbStandard
            // 
            resources.ApplyResources(this.m_rbStandard, "m_rbStandard");
            this.m_rbStandard.Checked = true;
            this.m_rbStandard.Name = "m_rbStandard";
            this.m_rbStandard.TabStop = true;
            this.m_rbStandard.Tag = "";
            this.m_rbStandard.UseVisualStyleBackColor = true;
            // 
            // m_rbUpsideDown
            // 
            resources.ApplyResources(this.m_rbUpsideDown, "m_rbUpsideDown");
            this.m_rbUpsideDown.Name = "m_rbUpsideDown";
            this.m_rbUpsideDown.Tag = "";
            this.m_rbUpsideDown.UseVisualStyleBackColor = true;
            // 
            // SFEditorOptionsCtrl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.m_layout);
            this.Name = "SFEditorOptionsCtrl";
            this.m_gbOrientation.ResumeLayout(false);
            this.m_gbOrientation.PerformLayout();
            this.m_orientationLayout.ResumeLayout(false);
            this.m_orientationLayout.PerformLayout();
            this.m_gbPresentation.ResumeLayout(false);
            this.m_gbPresentation.PerformLayout();
            this.m_presentationLayout.ResumeLayout(false);
            this.m_presentationLayout.PerformLayout();
            this.m_gbEditorBehavior.ResumeLayout(false);
            this.m_gbEditorBehavior.PerformLayout();
            this.m_editorBehaviorLayout.ResumeLayout(false);
            this.m_editorBehaviorLayout.PerformLayout();
            this.m_layout.ResumeLayout(false);
            this.m_layout.PerformLayout();
            this.m_gbMountingOrientation.ResumeLayout(false);
            this.m_gbMountingOrientation.PerformLayout();
            this.groupBoxLayout1.ResumeLayout(false);
            this.groupBoxLayout1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
