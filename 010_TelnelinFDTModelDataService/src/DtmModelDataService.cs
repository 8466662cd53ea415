/*
 * Relays the container's change notifications to an optional UI lookup handler, each tagged with
 * its own UILookupCmd code. Checksum and parameter-value changes also mark the model dirty, and
 * marking it dirty forces the optional persistence manager transient.
 */
using System;
using Telnelin.ModelDataService;
using Telnelin.Parameter;
using dtmMANAGERWrapper;

using Telnelin.FDT.DTMCommon;
using Telnelin.Services;

namespace Telnelin.FDT.ModelDataService
{
    public class DtmModelDataService : ModelDataServiceBase, IdmPersistence
    {
        UILookupHandler m_uiLookupHandler   = null;
        public CdmPersistenceManager PersistenceManager { get; set; }

        public DtmModelDataService(String modelId, UILookupHandler uiLookupHandler, Lookup lookup) :
            base(modelId, lookup)
        {
            m_uiLookupHandler = uiLookupHandler;
        }

        public override bool IsDirty 
        { 
	        set 
	        {
               
		        // Only a true value forces transient, and it does so before the base flag is set;
		        // clearing the flag leaves the persistence manager untouched.
		        if (value && PersistenceManager != null)
		        {
			        PersistenceManager.ForceTransient();
		        }

		        base.IsDirty = value ;
	        } 
        }

        protected override void Container_ConfigurationChanged(object paramContainer)
        {
            // With no UI handler, configuration changes are not reported anywhere.
            if (m_uiLookupHandler != null)
            {
                m_uiLookupHandler.UpdateUI((int)UILookupHandler.UILookupCmd.DttAssignmentChanged, paramContainer);
            }
        }

        protected override void Container_ChecksumChanged(object sender, ChecksumChangedArgs e)
        {
            // Goes through the overridden property, so the persistence manager is also forced
            // transient.
            this.IsDirty = true;

            if (m_uiLookupHandler != null)
            {
                m_uiLookupHandler.UpdateUI((int)UILookupHandler.UILookupCmd.DTMSolutionChanged, e);
            }
        }

        protected override void Container_ParamValueChanged(IParameter param)
        {
            this.IsDirty = true;

            if (m_uiLookupHandler != null)
            {
                m_uiLookupHandler.UpdateUI((int)UILookupHandler.UILookupCmd.UpdateLivestate, param);
            }
        }

		#region IdmPersistence Memebers

		/// <summary>
		/// This explicit member is reachable only through an IdmPersistence reference and forwards
		/// to the ReadFromXML call in scope.
		/// </summary>
		void IdmPersistence.ReadFromXML(String oXML)
		{
			ReadFromXML(oXML);
		}

		String IdmPersistence.WriteToXML()
		{
			return WriteToXML();
		}

		#endregion
	}
}
