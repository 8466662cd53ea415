/*
 * Loads the register layout from registerLayout.xml under the directory stored as "Dtm.Dir" and
 * serves registers by index. ParameterType resolves this service through its Lookup and asks
 * GetRegister for its register ID, while UpdateSettings pushes a raw settings array into all
 * registers. The layout is loaded in the constructor, and if that fails it is retried on the next
 * UpdateSettings.
 */
using System.IO;
using System.Xml.Serialization;

using Telnelin.Services;
using Telnelin.LogService;
using Telnelin.Common.Data;
using Telnelin.Xml;


namespace Alrotra.CR50.Parameter
{
    public class SettingsRegisterService : ISettingsRegisterService
    {

        private Lookup m_lookup;
        private DataStorage m_dataStorage;
        private log4net.ILog m_logger;

        private SettingsRegisterContainer m_container;

        public SettingsRegisterService(Lookup lookup)
        {
            this.m_lookup = lookup;
            // DataStorage must be available here, because InitLayout reads the directory from it
            // right away.
            this.m_dataStorage = lookup.LookFor<DataStorage>();

            InitLayout();
        }

        public log4net.ILog Logger
        {
           // Resolved lazily and left null when no ILogService is registered, which is why every
           // caller checks it.
           get
            {
                if (m_logger == null)
                {
                    ILogService logservice = m_lookup.LookFor<ILogService>();
                    if (logservice != null)
                    {
                        m_logger = logservice.GetLogger(this.GetType().Name);
                    }
                }
                return m_logger;
            }
        }

        public void UpdateSettings(byte[] settings)
        {
            if(m_container == null)
            {
                InitLayout();
            }

            if (m_container != null)
            {
                m_container.UpdateSettings(ref settings);
            }
        }

        public SettingsRegister GetRegister(int registerId)
        {
            // Unlike UpdateSettings, this tries no reload; callers get null until a layout has
            // loaded.
            if (m_container == null)
            {
                return null;
            }

            return m_container.GetRegisterById(registerId);
        }

        private void InitLayout()
        {
            if(Logger != null)
            {
                Logger.Debug("SettingsRegisterService.InitLayout()");
            }

            XmlSerializer serializer = new XmlSerializer(typeof(SettingsRegisterContainer));

            string fileName = Path.Combine(m_dataStorage.Get<string>("Dtm.Dir"), "Xml\\registerLayout.xml");

            // A missing file leaves m_container unchanged, which is null on the first load, and
            // only an error is logged.
            if (File.Exists(fileName))
            {
                m_container = XmlSerialization.Deserialize<SettingsRegisterContainer>(fileName);
            }

            if (m_container == null)
            {
                if (Logger != null)
                {
                    Logger.Error("Can not load layout file: " + fileName);
                }
            }
        }
    }
}
