/*
 * Shows cursor readouts for a field editor: each mouse-position event from the editor writes
 * rounded local and general coordinates, angle and radius into read-only text boxes. The
 * constructor takes the user configuration from the lookup before building the controls, and a
 * stored device orientation decides whether the general-coordinate panel is shown. Editor events
 * are subscribed when the control becomes visible and removed when it is hidden. While subscribed,
 * a parent DtmColumn's header follows the selected field.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Ixmerix.UIControlLibrary;
using Telnelin.FieldEditor;
using Telnelin.RS6045.FieldEditor;
using Telnelin.RS6045.FieldEditorImpl;
using Telnelin.Services;
using Telnelin.Common.Data;


namespace Alrotra.PlutoUI.Fields
{
    using Math = System.Math;
    /// <summary>
    /// Anzeige-Element für den Feld-Editor.
    /// </summary>
	public partial class SFEditorInfoCtrl : UserControl
    {
        RS6045Editor m_sFEditor = null;
        DataStorage m_dtmUserConfig;
        Lookup m_lookup;

		public SFEditorInfoCtrl(RS6045Editor sFEditor, Lookup lookup)
		{
            m_sFEditor = sFEditor;
            this.m_lookup = lookup;

            if (this.m_lookup != null)
            {
                // This configuration store is what GlobalVisibility reads the device orientation
                // from.
                m_dtmUserConfig = this.m_lookup.LookFor<DataStorage>();
            }

            InitializeComponent();

            BackColor = Konstanten.colorBackPanel;

            Dock = DockStyle.Fill;

            // This must follow InitializeComponent, because it sets the visibility of
            // m_globalPanel, which is created there.
            GlobalVisibility();
        }

        /// <summary>
        /// The stored Int32 is cast to the orientation enum. Front, back, left and right show the
        /// general-coordinate panel, and any other value hides it. The return value reports which
        /// case applied.
        /// </summary>
        public bool GlobalVisibility()
        {
            eDeviceOrientation orientation = (eDeviceOrientation)m_dtmUserConfig.Get<Int32>("RS6045Editor.DeviceOrientation");
            if (orientation == eDeviceOrientation.deviceFront
                || orientation == eDeviceOrientation.deviceBack
                || orientation == eDeviceOrientation.deviceLeft
                || orientation == eDeviceOrientation.deviceRight)
            {
                m_globalPanel.Visible = true;
                return true;
            }
            else
            {
                m_globalPanel.Visible = false;
                return false;
            }
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);

            // Pairing subscribe with show and unsubscribe with hide stops a hidden control from
            // being updated by editor events.
            if (Visible)
            {
                RegisterEvents();
            }
            else
            {
                UnregisterEvents();
            }
        }

        public void RegisterEvents()
        {
            DtmColumn dtmColumn = null;
            // The header is filled from the current selection here, because no selection event has
            // fired yet.
            if ((dtmColumn = Parent as DtmColumn) != null)
            {
                if (m_sFEditor.FieldCollection.SelRecord != null && m_sFEditor.FieldCollection.SelRecord.SelField != null)
                {
                    dtmColumn.Header.Text = m_sFEditor.FieldCollection.SelRecord.SelField.Ident.ToString();
                }
                else
                {
                    dtmColumn.Header.Text = string.Empty;
                }
            }

            m_sFEditor.FieldCollection.FieldSelectionChanged += new EventHandler<FieldSelectionChangedEventArgs>(OnFieldSelectionChanged);
			m_sFEditor.MousePosChanged += new EventHandler<MousePosChangedEventArgs>(OnMousePosChanged);
        }

        public void UnregisterEvents()
        {
            // Removal with a new delegate instance works because delegates compare equal by target
            // and method.
            m_sFEditor.FieldCollection.FieldSelectionChanged -= new EventHandler<FieldSelectionChangedEventArgs>(OnFieldSelectionChanged);
			m_sFEditor.MousePosChanged -= new EventHandler<MousePosChangedEventArgs>(OnMousePosChanged);

        }

        public void OnFieldSelectionChanged(object sender, FieldSelectionChangedEventArgs e)
        {
            DtmColumn dtmColumn = null;
            if ((dtmColumn = Parent as DtmColumn) != null)
            {
                if (e.FieldIdent != null)
                {
                    dtmColumn.Header.Text = e.FieldIdent.Name;
                }
                else
                {
                    dtmColumn.Header.Text = string.Empty;
                }
            }
        }

        public void OnMousePosChanged(object sender, MousePosChangedEventArgs e)
		{
            // The default rounding is to even at midpoints, so 12.6 shows as "13" and 12.5 as
            // "12". The angle keeps two decimals, so 45.678 shows as "45.68".
            m_txtXPos.Text = Math.Round(e.LocationSI.X, 0) + "";
            m_txtYPos.Text = Math.Round(e.LocationSI.Y, 0) + "";

            m_txtAngle.Text = Math.Round(e.Angle, 2) + "";
            m_txtRadius.Text = Math.Round(e.RadiusSI, 0) + "";

            m_txtXgPos.Text = Math.Round(e.GeneralLocationSI.X, 0) + "";
            m_txtYgPos.Text = Math.Round(e.GeneralLocationSI.Y, 0) + "";
		}
	}
}
