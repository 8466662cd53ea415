/*
 * Builds filtered lists of DTM types from the FDT container's catalog for the wizard. It takes
 * both the catalog and the ProgId filter configuration from services of the component's Site.
 * getDtmList is the entry point: it loads the ProgId patterns through getProgIdFilters, then walks
 * every catalog entry. It keeps an entry only if it is a user catalog object, has the requested
 * DTM type, shares a bus category with the filter and, unless that check is turned off, matches
 * one of the ProgId wildcards. Every lookup goes through the Site, so it must be set in the
 * constructor before any list is requested.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Collections;
using System.Text.RegularExpressions;
using Ade.Fdt.Container;
using Ade.Components;
using Ade.Fdt.Container.XmlWrapper;
using System.Collections.ObjectModel;

namespace ALROTRA.Wizard
{
    public class DtmCatalogSupport : System.ComponentModel.Component
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The site is the only route to the configuration service and the FDT container used by
        /// the list methods, so it must not be null.
        /// </summary>
        public DtmCatalogSupport(System.ComponentModel.ISite site)
        {
            Site = site;
            InitializeComponent();
        }

        #region methods

         /// <summary>
         /// Returns one wildcard pattern per entry of the configuration list stored under the
         /// LEWizard.ProgIdFilterConfigurationList key. When the service is missing, the key yields
         /// null or the list is empty, the result is the single pattern "*". Wildcard turns that
         /// pattern into ^.*$, so it admits every ProgId.
         /// </summary>
         private System.Collections.Generic.List<String> getProgIdFilters()
         {
             System.Collections.Generic.List<string> progIdFilterList = new System.Collections.Generic.List<string>();

             // get configuration
             IAdeConfigurationService configurationService = (IAdeConfigurationService)Site.GetService(typeof(IAdeConfigurationService));
             if (configurationService != null)
             {
                 // Try to read and deserialize config into ProgIdFilterConfigurationList
                 WizardProgIdFilterConfigurationList[] progIdFilterConfigurationListArr = (WizardProgIdFilterConfigurationList[])configurationService.ReadConfiguration("LEWizard.ProgIdFilterConfigurationList");
                 if (progIdFilterConfigurationListArr != null)
                 {
                     foreach (WizardProgIdFilterConfigurationList progIdFilterConfigurationList in progIdFilterConfigurationListArr)
                     {
                         progIdFilterList.Add(progIdFilterConfigurationList.ProgIdFilterProperty);
                     }
                 }
             }

             // filter settings empty ?
             if (progIdFilterList.Count == 0)
             {
                 progIdFilterList.Add("*");
             }
             return progIdFilterList;
         }

        
        /// <summary>
        /// Convenience overload that always applies the ProgId filters and discards the
        /// availability flag.
        /// </summary>
        public IList<IDtmProxy> getDtmList(Boolean bDtmTypeComm, ReadOnlyCollection<IBusCategory> busCategoriesFilter)
        {
            bool available;
            return getDtmList(bDtmTypeComm, busCategoriesFilter, true, out available);
        }


         /// <summary>
         /// Filters the catalog in one pass. With bDtmTypeComm true it keeps communication DTMs;
         /// with false it keeps device and host DTMs. A null busCategoriesFilter admits every bus
         /// category. The out flag reports whether at least one DTM passed the type and bus tests,
         /// whatever the ProgId test then decided.
         /// </summary>
         public IList<IDtmProxy> getDtmList(Boolean bDtmTypeComm, ReadOnlyCollection<IBusCategory> busCategoriesFilter, bool checkProgId, out bool availableIfNotCheckProgId)
         {
             IList<IDtmProxy> output = new List<IDtmProxy>();

             // The patterns are read again on every call, so a configuration change shows up on
             // the next list request.
             System.Collections.Generic.List<string> progIdFilterList = getProgIdFilters();

             // init out-param
             availableIfNotCheckProgId = false;

             IAdeFdtContainer fdtContainer = Site.GetService(typeof(IAdeFdtContainer)) as IAdeFdtContainer;
             IDtmCatalog dtmCatalog = fdtContainer.DtmCatalog;

             // A null catalog gives an empty list rather than an exception.
             if (dtmCatalog != null)
             {
                 IList<IDtmProxy> dtmTypes = new List<IDtmProxy>();
                 dtmTypes = dtmCatalog.DtmTypes;

                 foreach (IDtmProxy dtm in dtmTypes)
                 {
                     // only allow user DTMs, not the ones shipped with FDT (which cannot be instantiated)
                     if (dtm.IsUserCatalogObject)
                     {
                         // select communication DTMs or devices DTMS 
                         Boolean selectDtm = false;
                         if (bDtmTypeComm)
                         {
                             if (dtm.DtmType == DtmType.Comm)
                             {
                                 selectDtm = true;
                             }
                         }
                         else
                         {
                             if (dtm.DtmType == DtmType.Device ||
                                 dtm.DtmType == DtmType.Host)
                             {
                                 selectDtm = true;
                             }
                         }
                         if (selectDtm)
                         {
                             bool selectDtmBusCat = false;
                             // A DTM passes if any of its bus categories has the same
                             // BusCategoryValue as any filter entry. For example, a DTM with
                             // categories A and B passes a filter holding only B. An empty but
                             // non-null filter lets nothing through.
                             if (busCategoriesFilter != null)
                             {
                                 // check bus category
                                 ReadOnlyCollection<IBusCategory> busCategories = dtm.BusCategories;
                                 foreach (IBusCategory b in busCategories)
                                 {
                                     foreach (IBusCategory bf in busCategoriesFilter)
                                     {
                                         if (b.BusCategoryValue == bf.BusCategoryValue)
                                         {
                                             selectDtmBusCat = true;
                                         }
                                     }
                                 }                                 
                             }
                             else
                             {
                                 // no filter
                                 selectDtmBusCat = true;
                             }

                             if (selectDtmBusCat)
                             {
                                 // Set before the ProgId test, so it stays true even if this DTM
                                 // is then rejected by the patterns.
                                 availableIfNotCheckProgId = true;

                                 // select progId
                                 if (checkProgId)
                                 {
                                     bool bProgId = false;
                                     // Each pattern must match the whole ProgId, ignoring case,
                                     // because the regex is anchored with ^ and $. For example,
                                     // "Foo.Comm*" matches "foo.commdtm" but not "x.foo.commdtm".
                                     foreach (string filter in progIdFilterList)
                                     {
                                         // Wildcard Class with Filter make search case insensitive
                                         Wildcard wildCard = new Wildcard(filter, RegexOptions.IgnoreCase);
                                         if (wildCard.IsMatch(dtm.ProgId))
                                         {
                                             bProgId = true;
                                         }
                                     }
                                     if (!bProgId)
                                     {
                                         // Skips the Add below, dropping only this DTM while the
                                         // loop goes on with the next one.
                                         continue;
                                     }
                                 }
                                 output.Add(dtm);
                             }
                         }
                     }
                 }
             }
             return output;
         }

        #endregion

        /// <summary>
        /// The designer container is disposed only on an explicit Dispose, not from a finalizer.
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

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        #endregion
    }
}
