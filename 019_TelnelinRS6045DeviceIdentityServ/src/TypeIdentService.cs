/*
 * Holds the current DTM type identification and controls changes to it. SetTypeIdentification and
 * ReadFromXML both resolve a managed device for the new identification through the DeviceManager.
 * Both then raise TypeIdentificationChanged before passing the stored object to the new
 * identification's CopyTo. SetTypeIdentification additionally asks the user before replacing a
 * defined, different type, marks the service dirty and raises DtmTypeIdentChanged. Persistence
 * goes through TypeIdentificationXml, and failures are shown in message boxes and logged.
 */
using System;
using System.Windows.Forms;

using log4net;

using Telnelin.DevicePool;
using Telnelin.LogService;
using Telnelin.Services;
using Telnelin.I18N;
using Telnelin.RS6045.DeviceIdentityService;
using dtmMANAGERWrapper;

using Alrotra.StdProtocol;
using Alrotra.StdProtocol.BusInformation;
using Telnelin.RS6045.DeviceIdentityServiceImpl.Properties;

namespace Telnelin.RS6045.DeviceIdentityServiceImpl
{
    public class TypeIdentService : ITypeIdentService, IdmPersistence
    {
        #region constants
        /// <summary>
        /// Assigned to ConfVersion in ReadFromXML when a loaded identification is undefined and has
        /// no LoadVersion, giving it a second chance to become defined.
        /// </summary>
        public const string INITIAL_CONFIGVERSION = "1.0";
        #endregion

        #region fields
        private Lookup m_lookup;
        private ILog m_logger;
        private CultureSwitcher m_cultureSwitcher;
        private IAliasSelector m_AliasSelector = null;
        #endregion

        #region events
        public event Action DtmTypeIdentChanged;
        public event Action<TypeIdentification, IManagedDevice2, bool> TypeIdentificationChanged;
        #endregion

        #region properties
        /// <summary>
        /// The setter marks the service dirty even when ReadFromXML ignored the value or failed.
        /// </summary>
        public String TypeIdentificationXml
        {
            get
            {
                return WriteToXML();
            }
            set
            {
                ReadFromXML(value);
                IsDirty = true;
            }
        }

        /// <summary>
        /// The backing field is never reassigned here; updates reach this same object through
        /// CopyTo.
        /// </summary>
        public TypeIdentification DtmTypeIdent
        {
            get { return m_dtmTypeIdent; }
        }

        private TypeIdentification m_dtmTypeIdent = new TypeIdentification();

        #endregion


        /// <summary>
        /// With a null lookup, the logger, alias selector and culture switcher all stay null.
        /// </summary>
        public TypeIdentService(Lookup lookup)
        {
            m_lookup = lookup;
            PersistenceManager = null;

            if (m_lookup != null)
            {
                var logService = m_lookup.LookFor<ILogService>();
                if (logService != null)
                {
                    m_logger = logService.GetLogger(this.GetType().ToString());
                }
                m_AliasSelector = m_lookup.LookFor<AliasSelector>();
                m_cultureSwitcher = m_lookup.LookFor<CultureSwitcher>();
            }
        }

        /// <summary>
        /// Returns false when no managed device exists, when the user declines, or on an exception.
        /// It returns true, with no events, when the new identification already equals the stored
        /// one. ConfVersion is overwritten with the managed device's DeviceVersion before
        /// comparing, so the equality check includes that version. For example, a defined stored
        /// type with a different DEVICE-origin type triggers a Yes/No prompt: No returns false, Yes
        /// sets initDefault and raises both events.
        /// </summary>
        public bool SetTypeIdentification(TypeIdentification newTypeIdent, eTypeOrigin origin)
        {
            bool initDefault = false;
            bool retVal = false;
            IManagedDevice2 md;
            try
            {
                md = GetManagedDevice(newTypeIdent);

                // only allow a managed device for dtm type
                if (md == null)
                {
                    return retVal;
                }

                newTypeIdent.ConfVersion = md.DeviceVersion;

                if (m_dtmTypeIdent.Equals(newTypeIdent))
                    return true;

                if (VerifyNewTypeIdent(newTypeIdent, origin))
                {
                    if ((origin == eTypeOrigin.USER) ||
                        (origin == eTypeOrigin.AUTOCONF) ||
                        (origin == eTypeOrigin.DEVICE))
                    {
                        // initialize parameters with default values
                        initDefault = true;
                    }

                    IsDirty = true;
                    // Handlers run before CopyTo, so DtmTypeIdent still holds the old
                    // identification while they execute.
                    FireTypeIdentificationChanged(newTypeIdent, md, initDefault);

                    newTypeIdent.CopyTo(m_dtmTypeIdent);
                    if (DtmTypeIdentChanged != null)
                        DtmTypeIdentChanged();

                    retVal = true;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(CreateCombinedMessage(string.Format(Resources.ResourceManager.GetString("ErrorSetDeviceType", m_cultureSwitcher.Language), newTypeIdent.ToString(m_cultureSwitcher.Language)), e.Message), null, MessageBoxButtons.OK, MessageBoxIcon.Error);
                m_logger.Error("SetTypeIdentification()", e);
            }

            return retVal;
        }

        /// <summary>
        /// Fetches the DeviceManager from the lookup on every call and queries it by OEM id,
        /// family, type and LoadVersion. A null result shows an error box and is logged before
        /// returning null.
        /// </summary>
        private IManagedDevice2 GetManagedDevice(TypeIdentification newTypeIdent)
        {
            IManagedDevice2 retVal = null;
            DeviceManager deviceManager = null;

            if (m_lookup != null)
            {
                deviceManager = m_lookup.LookFor<DeviceManager>();
            }

            if ((deviceManager != null) && (newTypeIdent != null))
            {
                retVal = deviceManager.GetDevice(newTypeIdent.OemId, newTypeIdent.DevFamily, newTypeIdent.DevType, newTypeIdent.LoadVersion);
            }

            if (retVal == null)
            {
                String errorMessage = string.Format(Resources.ResourceManager.GetString("ErrorLoadingManagedDevice", m_cultureSwitcher.Language), newTypeIdent.ToString(m_cultureSwitcher.Language));
                MessageBox.Show(errorMessage, null, MessageBoxButtons.OK, MessageBoxIcon.Error);
                m_logger.Error(errorMessage);
            }
            return retVal;
        }

        /// <summary>
        /// Returns true without asking when the stored type is undefined or equals the new one.
        /// Otherwise it shows a Yes/No warning whose text depends on origin, and only No rejects
        /// the change. For origins other than AUTOCONF, DEVICE and USER, the message body stays
        /// empty.
        /// </summary>
        public bool VerifyNewTypeIdent(TypeIdentification newTypeIdent, eTypeOrigin origin)
        {
            if (m_dtmTypeIdent.IsDefined())
            {
                if (!m_dtmTypeIdent.Equals(newTypeIdent))
                {
                    String caption = Resources.ResourceManager.GetString("MsgNewDevTypeCaption", m_cultureSwitcher.Language);
                    String msg = string.Empty;
                    switch (origin)
                    {
                        case eTypeOrigin.AUTOCONF:
                        case eTypeOrigin.DEVICE:
                            msg = CreateCombinedMessage(Resources.ResourceManager.GetString("MsgDifferentTypeFromDevice1", m_cultureSwitcher.Language),
                                                        Resources.ResourceManager.GetString("MsgDataLost", m_cultureSwitcher.Language),
                                                        string.Format(Resources.ResourceManager.GetString("MsgDifferentTypeFromDevice2", m_cultureSwitcher.Language), m_dtmTypeIdent.ToString(m_cultureSwitcher.Language), newTypeIdent.ToString(m_cultureSwitcher.Language)));
                            break;
                        case eTypeOrigin.USER:
                            msg = CreateCombinedMessage(Resources.ResourceManager.GetString("MsgDataLost", m_cultureSwitcher.Language),
                                                        string.Format(Resources.ResourceManager.GetString("MsgTypeChangedByUser", m_cultureSwitcher.Language), m_dtmTypeIdent.ToString(m_cultureSwitcher.Language), newTypeIdent.ToString(m_cultureSwitcher.Language)));
                            break;
                    }

                    if (DialogResult.No == MessageBox.Show(msg, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Parts are separated by a blank line. For example, ("A", "B", "C") becomes A, newline,
        /// newline, B, newline, newline, C.
        /// </summary>
        private String CreateCombinedMessage(String msg1, String msg2, String msg3)
        {
            return CreateCombinedMessage(msg1, msg2) + Environment.NewLine + Environment.NewLine + msg3;
        }

        private String CreateCombinedMessage(String msg1, String msg2)
        {
            return msg1 + Environment.NewLine + Environment.NewLine + msg2;
        }

        /// <summary>
        /// initDefault tells handlers whether parameters should be reset to defaults for the new
        /// type.
        /// </summary>
        private void FireTypeIdentificationChanged(TypeIdentification ident, IManagedDevice2 md, Boolean initDefault)
        {
            if (TypeIdentificationChanged != null)
            {
                TypeIdentificationChanged(ident, md, initDefault);
            }
        }

        #region IdmPersistence implementation
        public CdmPersistenceManager PersistenceManager
        {
            get;
            set;
        }

        private bool m_bIsDirty = false;
        /// <summary>
        /// Same contract as in DeviceIdentityService: setting true also calls ForceTransient on an
        /// attached persistence manager.
        /// </summary>
        public bool IsDirty
        {
            get
            {
                return m_bIsDirty;
            }

            set
            {
                if (value && (PersistenceManager != null))
                {
                    PersistenceManager.ForceTransient();
                }

                m_bIsDirty = value;
            }
        }
        #endregion

        #region public functions
        /// <summary>
        /// Silently ignores null or empty XML, an identification equal to the stored one, and one
        /// still undefined after the INITIAL_CONFIGVERSION retry. It returns after
        /// GetManagedDevice's error box when no device is found. It passes false for initDefault,
        /// so loaded parameters are not reset, and it neither sets IsDirty nor raises
        /// DtmTypeIdentChanged.
        /// </summary>
        public void ReadFromXML(String oXML)
        {
            TypeIdentification newTypeIdent = null;
            try
            {
                if (string.IsNullOrEmpty(oXML) == false)
                {
                    newTypeIdent = XmlEntitySerializer.DeserializeFromXml<TypeIdentification>(oXML);

                    if (newTypeIdent.Equals(m_dtmTypeIdent))
                        return;

                    if (newTypeIdent.IsDefined() == false)
                    {
                        if (string.IsNullOrEmpty(newTypeIdent.LoadVersion))
                        {
                            newTypeIdent.ConfVersion = INITIAL_CONFIGVERSION;
                        }

                        if (newTypeIdent.IsDefined() == false)
                        {
                            // ignore new typed if undefined
                            return;
                        }
                    }

                    var managedDevice = GetManagedDevice(newTypeIdent);
                    if (managedDevice == null)
                        return;

                    FireTypeIdentificationChanged(newTypeIdent, managedDevice, false);
                    newTypeIdent.CopyTo(m_dtmTypeIdent);

                }
            }
            catch (Exception e)
            {
                // The ids are known only if deserialization succeeded; otherwise null is passed to
                // the format string.
                object oemId = null, devFamily = null, devType = null;
                if (newTypeIdent != null)
                {
                    oemId = newTypeIdent.OemId;
                    devFamily = newTypeIdent.DevFamily;
                    devType = newTypeIdent.DevType;
                }
                MessageBox.Show(String.Format(Resources.ResourceManager.GetString("ErrorSetDeviceType", m_cultureSwitcher.Language), oemId, devFamily, devType)
                                + Environment.NewLine + Environment.NewLine + e.Message,
                                null, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);

                m_logger.Fatal("Exception on ReadFromXml", e);
            }
        }

        /// <summary>
        /// Returns an empty string if serialization throws; the error is only logged.
        /// </summary>
        public String WriteToXML()
        {
            String retVal = String.Empty;
            try
            {
                retVal = XmlEntitySerializer.SerializeToXml(DtmTypeIdent);
            }
            catch (Exception e)
            {
                m_logger.Error("WriteToXml()", e);
            }
            return retVal;
        }
        #endregion        
    }
}
