using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Ixmerix.UIControlLibrary.Properties;

namespace Ixmerix.UIControlLibrary
{
    /// <summary>
    /// control to show the param status
    /// </summary>
    public class ParamStatusPicture : PictureBox
    {
        public const string MsgInvalidParamValue = "MsgInvalidParamValue";
        #region members

        private bool m_modified = false;            // modified value
        private bool m_insecureValue = false;       // value cannot be modified safely
        private bool m_invalidModified = false;     // value modified, but invalid
        private bool m_dynamicValue = false;        // dynamic value
        private bool m_diffFromDefault = false;     // current value different from factory default
        private bool m_unconfirmed = false;         // value not confirmed->no access to parameter

        private ParamStatusTip m_toolTip = null;    // just create if needed

        protected Dictionary<eParamState, Image> m_imageMap = null; // just created if needed
        private eParamState m_state = eParamState.None;
        #endregion // Members

        #region public properties

        /// <summary>
        /// Modified state
        /// </summary>
        public bool Modified
        {
            get { return m_modified; }
            set
            {
                m_modified = value;
                SetState();
            }
        }
        /// <summary>
        /// Insecure Value
        /// </summary>
        public bool InsecureValue
        {
            get { return m_insecureValue; }
            set
            {
                m_insecureValue = value;
                SetState();
            }
        }
        /// <summary>
        /// InvalidModified
        /// </summary>
        public bool InvalidModified
        {
            get { return m_invalidModified; }
            set
            {
                m_invalidModified = value;
                SetState();
            }
        }
        /// <summary>
        /// Dynamic value
        /// </summary>
        public bool DynamicValue
        {
            get { return m_dynamicValue; }
            set
            {
                m_dynamicValue = value;
                SetState();
            }
        }

        /// <summary>
        /// Different from Factory Default
        /// </summary>
        public bool DifferntFromDefault
        {
            get { return m_diffFromDefault; }
            set
            {
                m_diffFromDefault = value;
                SetState();
            }
        }
        /// <summary>
        /// unconfirmed state
        /// </summary>
        public bool Unconfirmed
        {
            get { return m_unconfirmed; }
            set
            {
                m_unconfirmed = value;
                SetState();
            }
        }

        public ParamStatusTip ToolTip
        {
            get
            {
                if (m_toolTip == null)
                {
                    m_toolTip = new ParamStatusTip();
                }
                return m_toolTip;
            }
        }
        public string ToolTipText
        {
            set
            {
                if (String.IsNullOrEmpty(value))
                {
                    ToolTip.RemoveAll();
                }
                else
                {
                    ToolTip.SetToolTip(this, value);
                }
            }
        }

        /// <summary>
        /// The map with possible images
        /// </summary>
        public Dictionary<eParamState, Image> ImageMap
        {
            get
            {
                if (m_imageMap == null)
                {
                    m_imageMap = new Dictionary<eParamState, Image>(6);
                }
                // Only one ParamStatusPicture: lazily created so the map exists even if a derived
                // class touches it before Initialize; capacity is a hint, the map grows as needed.
                return m_imageMap;
            }
        }

        /// <summary>
        /// Current Modified state
        /// </summary>
        public eParamState State
        {
            get { return m_state; }
            set
            {
                // Leaving the invalid state clears the error tooltip set by SetInvalidModified.
                if (m_state == eParamState.InvalidModified && value != eParamState.InvalidModified)
                {
                    // reset tooltip
                    this.ToolTipText = null;
                }
                m_state = value;
                Image img = null;
                // A state without an entry shows no image.
                ImageMap.TryGetValue(m_state, out img);
                this.Image = img;
            }
        }
        /// <summary>
        /// Use this property rather than directly setting the base image.
        /// If the control is disabled, the image is shown grayed out.
        /// </summary>
        public new Image Image
        {
            get { return base.Image; }
            set
            {
                // Disabled controls show a grayed copy made here; enabled controls and a null
                // image pass through unchanged.
                if (this.Enabled || (value == null))
                {
                    // use control editability and directly set image taken from param
                    base.Image = value;
                }
                else
                {
                    // if the user write protection indicated by gray image is in place,
                    // then we have to gray out the image ourselves
                    base.Image = ToolStripRenderer.CreateDisabledImage(value);
                }
            }
        }
        #endregion // Public properties

        #region construction, initialisation

        public ParamStatusPicture()
        {
            this.Size = new Size(24, 24);
            
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.UpdateStyles();
            this.BackColor = Color.Transparent;

            // load resource-images
            Initialize();

            this.State = eParamState.None;
        }
        /// <summary>
        /// load resource-images
        /// </summary>
        private void Initialize()
        {
            Image img = null;
            // Every enum value gets a map entry; states without an image, such as None, map to
            // null.
            foreach (eParamState val in Enum.GetValues(typeof(eParamState)))
            {
                img = null;
                switch (val)
                {
                    case eParamState.Modified:
                        img = Resources.ParamValidModified24;
                        break;
                    case eParamState.InvalidModified:
                        img = Resources.ParamInvalidModified24; 
                        break;
                    case eParamState.InsecureValue:
                        img = Resources.ParamInsecureValue24;
                        break;

                    case eParamState.DynamicValue:
                        img = Resources.ParamDynamicValue24;
                        break;

                    case eParamState.UnconfirmedModified:
                        img = Resources.ParamUnconfirmedModified24;
                        break;

                    case eParamState.Unconfirmed:
                        img = Resources.ParamUnconfirmed24;
                        break;

                    case eParamState.DifferentFromDefault:
                        img = Resources.ParamDiffFromDefault24;
                        break;
                }
                this.ImageMap.Add(val, img);
            }
        }
        #endregion // Construction, initialisation

        #region private methods
        /// <summary>
        /// Sets the image according to the status state
        /// </summary>
        private void SetState()
        {
            // Priority when several flags are set: invalid, unconfirmed and modified, unconfirmed,
            // modified, non-default, dynamic, insecure; only the highest shows.
            if (m_invalidModified)
            {
                this.State = eParamState.InvalidModified;
            }
            else if (m_unconfirmed && m_modified)
            {
                this.State = eParamState.UnconfirmedModified;
            }
            else if (m_unconfirmed)
            {
                this.State = eParamState.Unconfirmed;
            }
            else if (m_modified)
            {
                this.State = eParamState.Modified;
            }
            else if (m_diffFromDefault)
            {
                this.State = eParamState.DifferentFromDefault;
            }
            else if (m_dynamicValue)
            {
                this.State = eParamState.DynamicValue;
            }
            else if (m_insecureValue)
            {
                this.State = eParamState.InsecureValue;
            }
            else
            {
                this.State = eParamState.None;
            }
        }
        #endregion // Private methods

        #region public methods

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            // Reassigning the state redraws the image grayed or normal to match the new Enabled
            // value.
            State = m_state;
        }

        #region Invalid Modified

        /// <summary>
        /// Sets the invalid modified status and the corresponding tooltip message
        /// </summary>
        /// <param name="message">error message</param>
        /// <param name="language">culture of the tooltip title</param>
        public void SetInvalidModified(String message, CultureInfo language)
        {
            // Without both a message and a culture nothing changes, not even the invalid flag.
            if (String.IsNullOrEmpty(message) || language == null)
                return;

            InvalidModified = true;

            // The tooltip title comes from resources in the given culture; the message is the
            // tooltip body.
            this.ToolTip.ToolTipTitle = Properties.Resources.ResourceManager.GetString(MsgInvalidParamValue, language);
            this.ToolTipText = message;
        }
        #endregion
        #endregion // Public methods
    }
}
