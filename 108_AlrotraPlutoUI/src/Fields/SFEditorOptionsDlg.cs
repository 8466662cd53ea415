/*
 * Shows the field editor's display settings (device orientation, mounting orientation and four
 * check box options), reads them from a DataStorage, and on OK writes back only the values the
 * user changed. The DataStorage and other services come from the Lookup passed to the constructor.
 * The designer defaults (Top, Standard, proportional zoom on) are replaced only if that storage is
 * found. ShowDisplayOptions fills the controls from storage. The DeviceOrientation and
 * MountingOrientation properties translate between enum values and the radio buttons.
 * TakeDisplayOptions compares the controls with storage and saves the differences. BtnOK_Click
 * then fires a change event, but only if something was saved.
 */
using System;
using System.Windows.Forms;

using Telnelin.Services;
using Telnelin.Common.Data;
using Telnelin.I18N;
using Telnelin.FieldEditor;
using Telnelin.RS6045.FieldEditorImpl;
using Alrotra.RS.Common;

namespace Alrotra.PlutoUI.Fields
{
    /// <summary>
    /// Stellt Dialog zur Anzeigesteuerung des Field Editors zur Verfügung.
    /// </summary>
    public partial class SFEditorOptionsDlg : Ixmerix.UIControlLibrary.ExtendedForm
    {
        /// <summary>
        /// Service source given to the constructor; may be null, in which case no settings are
        /// loaded, saved or announced.
        /// </summary>
        private Lookup m_lookup = null;
        /// <summary>
        /// Settings store shared by ShowDisplayOptions and TakeDisplayOptions; null makes both do
        /// nothing.
        /// </summary>
        private DataStorage m_dtmUserConfig = null;
        private CultureSwitcher m_cultureSwitcher = null;
        private RS6045Editor m_sFEditor = null;

        #region Properties

        /// <summary>
        /// Die eingestellte Geräteausrichtung im View (Draufsicht).
        /// </summary>
        public eDeviceOrientation DeviceOrientation
        {
            // Checks the radio buttons in a fixed order and returns the first checked one; if none
            // is checked, it reports Top.
            get
            {
                if (m_rbTop.Checked) return eDeviceOrientation.Top;
                else if (m_rbBottom.Checked) return eDeviceOrientation.Bottom;
                else if (m_rbRight.Checked) return eDeviceOrientation.Right;
                else if (m_rbLeft.Checked) return eDeviceOrientation.Left;
                else if (m_rbCornerLeftFront.Checked) return eDeviceOrientation.CornerLeftFront;
                else if (m_rbCornerRightFront.Checked) return eDeviceOrientation.CornerRightFront;
                else if (m_rbCornerLeftBack.Checked) return eDeviceOrientation.CornerLeftBack;
                else if (m_rbCornerRightBack.Checked) return eDeviceOrientation.CornerRightBack;
                else return eDeviceOrientation.Top; 
            }

            // All eight buttons sit in one group box, so checking one clears the previous choice;
            // a value that matches no case, such as an out-of-range int cast from storage, selects
            // Top.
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
                    case eDeviceOrientation.CornerLeftFront:
                        m_rbCornerLeftFront.Checked = true;
                        break;
                    case eDeviceOrientation.CornerRightFront:
                        m_rbCornerRightFront.Checked = true;
                        break;
                    case eDeviceOrientation.CornerLeftBack:
                        m_rbCornerLeftBack.Checked = true;
                        break;
                    case eDeviceOrientation.CornerRightBack:
                        m_rbCornerRightBack.Checked = true;
                        break;
                    default: m_rbTop.Checked = true; break;
                }
            }
        }

        /// <summary>
        /// Die eingestellte Montageart des Geräts.
        /// </summary>
        public eMountingOrientation MountingOrientation
        {
            // Returns Standard unless only the upside-down button is checked.
            get
            {
                if (m_rbStandard.Checked) return eMountingOrientation.Standard;
                else if (m_rbUpsideDown.Checked) return eMountingOrientation.UpsideDown;
                else return eMountingOrientation.Standard; ;
            }

            // Unknown values fall back to Standard, matching the getter's fallback.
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



        #endregion

        /// <summary>
        /// InitializeComponent must run first, because help binding, language switching and
        /// ShowDisplayOptions all work on controls it creates.
        /// </summary>
        public SFEditorOptionsDlg(Lookup lookup, RS6045Editor sFEditor) : base(lookup)
        {
            m_lookup = lookup;

            InitializeComponent();

            HelpSupport.BindHelpToControl(this);
            // Without a Lookup both services stay null, so the dialog shows designer defaults and
            // TakeDisplayOptions returns false.
            if (m_lookup != null)
            {
                m_dtmUserConfig = m_lookup.LookFor<DataStorage>();
                m_cultureSwitcher = m_lookup.LookFor<CultureSwitcher>();
            }

            // Applies the current language to the controls after they exist and before values are
            // filled in.
            if (m_cultureSwitcher != null) m_cultureSwitcher.ApplyLanguage(this);
            // Overwrites the designer defaults with stored values when storage is available.
            ShowDisplayOptions();
            m_sFEditor = sFEditor;
        }

        #region Public Methods

        /// <summary>
        /// Setzt die Anzeigewerte des Field Editors im Dialog.
        /// </summary>
        public void ShowDisplayOptions()
        {
            // No store means the controls keep whatever state they already have.
            if (m_dtmUserConfig == null)
                return;
            
            // Stored ints are cast straight to the enum; an int with no matching case ends up as
            // Top through the property setter.
            this.DeviceOrientation = (eDeviceOrientation)(m_dtmUserConfig.Get<int>("RS6045Editor.DeviceOrientation"));
            this.MountingOrientation = (eMountingOrientation)(m_dtmUserConfig.Get<int>("RS6045Editor.MountingOrientation"));
            this.m_chkPolar.Checked = m_dtmUserConfig.Get<bool>("RS6045Editor.DisplayPolarAxis");
            this.m_chkInch.Checked = m_dtmUserConfig.Get<bool>("RS6045Editor.DisplayInchScale");
            this.m_chkPropZoom.Checked = m_dtmUserConfig.Get<bool>("RS6045Editor.ProportionalZoom");
            this.m_chk180Degree.Checked = m_dtmUserConfig.Get<bool>("RS6045Editor.Limit180Degree");
        }

        /// <summary>
        /// Speichert die Anzeigeeinstellungen des Field Editors.
        /// </summary>
        /// <returns>true, wenn mindestens ein Wert geändert wurde, ansonsten false</returns>
        public bool TakeDisplayOptions()
        {
            // Becomes true as soon as any one of the six settings differs from storage, e.g.
            // toggling only the polar check box saves one key and returns true.
            bool retVal = false;

            if (m_dtmUserConfig != null)
            {
                // Each setting is written only when it differs, so unchanged keys keep their
                // existing value and storage type.
                if ((int)this.DeviceOrientation != m_dtmUserConfig.Get<int>("RS6045Editor.DeviceOrientation"))
                {
                    m_dtmUserConfig.Set("RS6045Editor.DeviceOrientation", (int)this.DeviceOrientation);
                    // Each written key is also marked with the AppData storage type; unchanged
                    // keys are not touched.
                    m_dtmUserConfig.SetStorageType("RS6045Editor.DeviceOrientation", Telnelin.Common.Data.StorageType.AppData);
                    retVal = true;
                }
                if ((int)this.MountingOrientation != m_dtmUserConfig.Get<int>("RS6045Editor.MountingOrientation"))
                {
                    m_dtmUserConfig.Set("RS6045Editor.MountingOrientation", (int)this.MountingOrientation);
                    m_dtmUserConfig.SetStorageType("RS6045Editor.MountingOrientation", Telnelin.Common.Data.StorageType.AppData);
                    retVal = true;
                }
                if (this.m_chkPolar.Checked != m_dtmUserConfig.Get<bool>("RS6045Editor.DisplayPolarAxis"))
                {
                    m_dtmUserConfig.Set("RS6045Editor.DisplayPolarAxis", m_chkPolar.Checked);
                    m_dtmUserConfig.SetStorageType("RS6045Editor.DisplayPolarAxis", Telnelin.Common.Data.StorageType.AppData);
                    retVal = true;
                }
                if (this.m_chkInch.Checked != m_dtmUserConfig.Get<bool>("RS6045Editor.DisplayInchScale"))
                {
                    m_dtmUserConfig.Set("RS6045Editor.DisplayInchScale", m_chkInch.Checked);
                    m_dtmUserConfig.SetStorageType("RS6045Editor.DisplayInchScale", Telnelin.Common.Data.StorageType.AppData);
                    retVal = true;
                }
                if (this.m_chkPropZoom.Checked != m_dtmUserConfig.Get<bool>("RS6045Editor.ProportionalZoom"))
                {
                    m_dtmUserConfig.Set("RS6045Editor.ProportionalZoom", m_chkPropZoom.Checked);
                    m_dtmUserConfig.SetStorageType("RS6045Editor.ProportionalZoom", Telnelin.Common.Data.StorageType.AppData);
                    retVal = true;
                }
                if (this.m_chk180Degree.Checked != m_dtmUserConfig.Get<bool>("RS6045Editor.Limit180Degree"))
                {
                    m_dtmUserConfig.Set("RS6045Editor.Limit180Degree",m_chk180Degree.Checked);
                    m_dtmUserConfig.SetStorageType("RS6045Editor.Limit180Degree", Telnelin.Common.Data.StorageType.AppData);
                    retVal = true;
                }
            }

            // false when storage is missing or nothing changed, which lets the caller skip
            // notifying listeners.
            return retVal;
        }

        #endregion

        #region Events

        private void BtnOK_Click(object sender, EventArgs e)
        {
            // Listeners are notified only when at least one value was saved and an EventClient is
            // available; the dialog closes with OK either way.
            if (TakeDisplayOptions())
            {
                EventClient eventClient = null;

                // The EventClient is looked up on each click rather than kept in a field.
                if (m_lookup != null)
                    eventClient = m_lookup.LookFor<EventClient>();
  
                if (eventClient != null)
                    eventClient.FireEditorDisplayOptionsChanged();

            }
            // Cancel gets its result from the button's DialogResult set in the designer and saves
            // nothing; OK sets the result here explicitly before closing.
            DialogResult = DialogResult.OK;
            Close();
        }

        #endregion

    }
}
