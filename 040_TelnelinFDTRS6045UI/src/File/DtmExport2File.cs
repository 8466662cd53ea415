/*
 * Exports the whole DTM state to one XML file, but only after an optional confirmation. When
 * export is clicked, a parent that implements IDivDisplay can stop the export before the base
 * export flow runs. That flow leads to Write2File. Write2File gathers the type identification from
 * TypeIdentService, the device-type and version data from the CdmDTMBase device type, and each
 * persistent item of its persistence manager as tag, import state and XML text. It then serializes
 * all of this to the chosen file. Any source that can't be found is skipped, and those parts of
 * the file stay unset.
 */
using Telnelin.FDT.Xml;
using Telnelin.FDT.Xml.FDTDataTypes;
using Telnelin.FDT.XmlProject;
using Telnelin.ModelDataService;
using Telnelin.RS6045.DeviceIdentityServiceImpl;
using Telnelin.Services;
using Telnelin.UIControlLibrary;
using Telnelin.UIControlLibrary.File;
using Telnelin.Xml;
using Ixmerix.UIControlLibrary;
using System;
using System.Linq;
using System.Windows.Forms;
using dtmMANAGERWrapper;

namespace Telnelin.FDT.RS6045UI.File
{
    /// <summary>
    /// This class defines the special export function for the XML file type, Export functionalities in RS6045UI
    /// </summary>
    public class DtmExport2File : Export2File
    {
        public DtmExport2File(Lookup lookup, Control parent) : base(lookup, parent) { }

        /// <summary>
        /// Gets executed if the export button gets pressed. Makes a confirmation based on login state and calls the defined base method.
        /// </summary>        
        public override void ExportItem_Click(object sender, EventArgs e)
        {
            // A parent without IDivDisplay skips the check and exports at once. With IDivDisplay,
            // a false result from CheckConfirmation for the unconfirmed-parameter message cancels
            // the export.
            IDivDisplay divDisplay = m_parent as IDivDisplay;
            if (divDisplay != null && !divDisplay.CheckConfirmation("MsgParamUnconfirmedExport"))            
                return;            

            base.ExportItem_Click(sender, e);
        }

        /// <summary>
        /// Writes an DTM content to an file by serializing it
        /// </summary>
        /// <param name="fileName">File to write the DTM content to</param>
        public override void Write2File(String fileName)
        {
            Telnelin.FDT.XmlProject.ExportImportXml exportImportXml = new Telnelin.FDT.XmlProject.ExportImportXml();
            // The export timestamp, formatted with the language currently held by
            // m_cultureSwitcher.
            exportImportXml.Date = System.DateTime.Now.ToString(m_cultureSwitcher.Language);
            TypeIdentService typeIdentService = m_lookup.LookFor<TypeIdentService>();
            if (typeIdentService != null && typeIdentService.DtmTypeIdent != null)
            {
                exportImportXml.DeviceType = typeIdentService.DtmTypeIdent.DevType;
                exportImportXml.OemId = typeIdentService.DtmTypeIdent.OemId;
            }
            CdmPersistenceManager persistenceManager = null;
            CdmDeviceType deviceType = null;
            // The persistence manager and the device type both come from this one lookup. If no
            // CdmDTMBase is registered, the file holds neither device-type data nor persistent
            // items.
            CdmDTMBase dmDtmBase = m_lookup.LookFor<CdmDTMBase>();
            if (dmDtmBase != null)
            {
                persistenceManager = dmDtmBase.GetPersistenceManager();
                deviceType = dmDtmBase.GetDeviceType();
            }
            if (deviceType != null)
            {
                DtmDeviceType dtmDeviceType = new DtmDeviceType();
                dtmDeviceType.ManufacturerId = deviceType.GetManufacturerId();
                dtmDeviceType.DtmDevTypeIDVersion = deviceType.GetDtmDevTypeIDVersion();
                dtmDeviceType.DeviceTypeInformation = deviceType.GetDeviceTypeInformation();
                dtmDeviceType.DtmDevTypeID = deviceType.GetDtmDevTypeID();
                dtmDeviceType.VersionInformation = new VersionInformation();
                dtmDeviceType.VersionInformation.Name = deviceType.GetVerInfo_Name();
                dtmDeviceType.VersionInformation.Version = deviceType.GetVerInfo_Version();
                dtmDeviceType.VersionInformation.Vendor = deviceType.GetVerInfo_Vendor();
                dtmDeviceType.VersionInformation.Date = deviceType.GetVerInfo_Date();
                exportImportXml.DtmDeviceType = dtmDeviceType;
            }
            if (persistenceManager != null && persistenceManager.PersistentItems != null)
            {
                // Items keep the persistence manager's order. DtmImportFromFile matches them back
                // by index, not by tag, so this order is part of the file format.
                var persistentItems = persistenceManager.PersistentItems.Select(persistentItem =>
                    new ExportImportXml.PersistentItem(persistentItem.Tag,
                        persistentItem.ImportState,
                        persistentItem.Item.WriteToXML()));
                exportImportXml.PersistentItems = persistentItems.ToArray();
            }
            // Serialization happens only after every field has been filled, so an exception in an
            // earlier step leaves the target file untouched.
            XmlSerialization.Serialize(fileName, exportImportXml);
        }
    }
}
