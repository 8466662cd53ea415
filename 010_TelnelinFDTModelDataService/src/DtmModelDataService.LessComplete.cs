/*
 * Routes a parameter container's change events to dirty tracking and a UI lookup handler, and
 * exposes the base XML read and write through the IdmPersistence interface. Parameter value and
 * checksum changes mark the model dirty before they notify the UI, while configuration changes
 * only notify the UI.
 */
using dtmMANAGERWrapper;
using Telnelin.FDT.DTMCommon;
using Telnelin.ModelDataService;
using Telnelin.Parameter;
using Telnelin.Services;

namespace Telnelin.FDT.ModelDataService
{
    /// <summary>
    /// Model data service for DTM models.
    /// </summary>
    public class DtmModelDataService : ModelDataServiceBase, IdmPersistence
    {
        public DtmModelDataService(string modelId, UILookupHandler uiLookupHandler, Lookup lookup)
            : base(modelId, lookup)
        {
			// The handler may be null; every UI notification below checks for null first.
			m_uiLookupHandler = uiLookupHandler;
        }

        public override bool IsDirty
        {
            set
            {
                // Only setting the flag to true forces the persistence manager transient, and this
                // happens before the base flag changes.
                if (value && PersistenceManager != null)
                {
                    PersistenceManager.ForceTransient();
                }
                base.IsDirty = value;
            }
        }

        protected override void Container_ConfigurationChanged(object paramContainer)
        {
			if (m_uiLookupHandler != null)
            {
                m_uiLookupHandler.UpdateUI(UIObjectState.DataObjectConfigurationChanged, paramContainer);
            }
        }

        // The DM must alert the UI of changes in the Checksum label
        protected override void Container_ChecksumChanged(object sender, ChecksumChangedArgs e)
        {
            // This goes through the override above, so a present persistence manager is forced
            // transient.
            IsDirty = true;

			if (m_uiLookupHandler != null)
            {
                m_uiLookupHandler.UpdateUI(UIObjectState.ChecksumChanged, e);
            }
        }

        protected override void Container_ParamValueChanged(Telnelin.Parameter.IParameter param)
        {
            IsDirty = true;
            
			if (m_uiLookupHandler != null)
            {
                m_uiLookupHandler.UpdateUI(UIObjectState.DataObjectParameterChanged, param);
            }
        }

        #region IdmPersistence Implementation
        /// <summary>
        /// Explicit implementation, reachable only through an IdmPersistence reference; it
        /// delegates to the base method.
        /// </summary>
        void IdmPersistence.ReadFromXML(string c)
        {
            base.ReadFromXML(c);
        }

        string IdmPersistence.WriteToXML()
        {
            return base.WriteToXML();
        }
        #endregion
    }
}
