/*
 * Imports a whole-DTM XML file, as written by DtmExport2File, into the DTM's persistence manager,
 * then runs a parameter and signal check. The click handler refuses to import while the
 * transaction service is connected. Otherwise the base import flow runs, which leads to
 * ReadFromFile, and the check follows. ReadFromFile first validates the file against the running
 * DTM: the type-ident item must be present, the device type information and vendor must match, the
 * DTM version must not be newer, and the file format must be at most version 1. It then either
 * asks about a differing device type or lets the user pick components, and passes the result to
 * ImportItems, which copies item XML by index and marks the items dirty.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Telnelin.UIControlLibrary.Dialog;
using Telnelin.Xml;
using Telnelin.UIControlLibrary.File;
using Telnelin.Services;
using Alrotra.Telegrams.RS.Common;
using Alrotra.StdProtocol.BusInformation;
using Telnelin.UIControlLibrary;
using Ixmerix.UIControlLibrary;
using Telnelin.RS6045.DeviceIdentityServiceImpl;
using dtmMANAGERWrapper;
using System.Collections.Generic;
using Telnelin.ModelDataService;
using Telnelin.FDT.XmlProject;
using System.Reflection;
using Alrotra.Parameter.UI;
using Telnelin.TransactionService;

namespace Telnelin.FDT.RS6045UI.File
{
    /// <summary>
    /// This class defines the special import function for the XML file type
    /// </summary>
    public class DtmImportFromFile : ImportFromFile
    {
        /// <summary>
        /// These services and the persistence manager are resolved once in the constructor, so they
        /// reflect the lookup as it was at construction time.
        /// </summary>
        ITransactionService m_transactionService;
        CdmDTMBase m_dmDtmBase;
        /// <summary>
        /// ReadFromFile uses this to build the component list and passes it to ImportItems as the
        /// target to write into.
        /// </summary>
        CdmPersistenceManager pm = null;
        /// <summary>
        /// Set during ReadFromFile from the file's TypeIdentService item, then compared with the
        /// running device's type identification.
        /// </summary>
        TypeIdentification m_typeIdentification;

        public DtmImportFromFile(Lookup lookup, Control parent) : base(lookup, parent)
        {
            m_transactionService = m_lookup.LookFor<ITransactionService>();
            m_dmDtmBase = m_lookup.LookFor<CdmDTMBase>();
            pm = m_dmDtmBase.GetPersistenceManager();
        }

        /// <summary>
        /// Gets called if the import button in the DTM is pressed -> Default Import functionalities.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void ImportItem_Click(object sender, EventArgs e)
        {
            // Import is blocked while connected. The user sees a warning built from two resource
            // strings, and no file is read.
            if (m_transactionService.Connected)
            {
                MessageBox.Show(Telnelin.RS6045UI.Properties.Resources.ResourceManager.GetString("MsgImportConfigOnline1", m_cultureSwitcher.Language) + Environment.NewLine + Environment.NewLine + Telnelin.RS6045UI.Properties.Resources.ResourceManager.GetString("MsgImportConfigOnline2", m_cultureSwitcher.Language),
                Telnelin.RS6045UI.Properties.Resources.ResourceManager.GetString("MsgCaptionAttention", m_cultureSwitcher.Language), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            base.ImportItem_Click(sender, e);
            // Runs after the base handler returns, so it checks the parameters as they stand after
            // the import.
            CallParameterAndSignalCheck();
        }

        /// <summary>
        /// Calls a parameter and signalcheck.
        /// </summary>
        void CallParameterAndSignalCheck()
        {
            IModelDataService commDataService = ModelServiceSelector.LookFor(m_lookup, "Comm");
            IModelDataService configDataService = ModelServiceSelector.LookFor(m_lookup, "Config");
            IModelDataService miscDataService = ModelServiceSelector.LookFor(m_lookup, "Misc");
            IModelDataService pnCommDataService = ModelServiceSelector.LookFor(m_lookup, "PnComm");
            IModelDataService pnImDataService = ModelServiceSelector.LookFor(m_lookup, "PnIm");
            // Comm, Config and Misc are always in the list. The Profinet services are added only
            // when they exist and their parameter container has a model, so a device without PnIm
            // data checks four services.
            List<IModelDataService> configs = new List<IModelDataService> { commDataService, configDataService, miscDataService };
            if (pnCommDataService != null && pnCommDataService.ParamContainer.HasModel())
                configs.Add(pnCommDataService);
            if (pnImDataService != null && pnImDataService.ParamContainer.HasModel())
                configs.Add(pnImDataService);
            // The configuration version from the type identification is passed as the firmware
            // version for the check.
            string firmwareVersion = m_lookup.LookFor<TypeIdentService>()?.DtmTypeIdent.ConfVersion;
            ParameterAndSignalCheckCall.PerformParameterAndSignalCheck(m_lookup, m_logger, firmwareVersion, configs);
        }
        
        #region export/import functionalities
        /// <summary>
        /// Import the data to the one and only DTM in RS6045UI. For Import from file and transaction.
        /// </summary>
        /// <param name="pm">Persistence manager of the DTM to write the data into.</param>
        /// <param name="exportImportXml">Imported XML content to write into the DTM.</param>
        /// <param name="lvCheckedItems">Components selected for import. Can be null to import all requested items.</param>
        private void ImportItems(CdmPersistenceManager pm, ExportImportXml exportImportXml, System.Windows.Forms.ListView.CheckedListViewItemCollection lvCheckedItems)
        {
            // Items are matched by position: index i in the persistence manager takes index i from
            // the file. The loop stops at the shorter list, so 5 manager items and 4 file items
            // import at most indices 0 to 3.
            for (int i = 0; (i < pm.PersistentItems.Count) && (i < exportImportXml.PersistentItems.Length); i++)
            {
                // IS_NONE items are never imported. IS_REQUEST items are skipped only when a
                // selection list exists and no checked entry carries index i as its Tag. Items in
                // any other state are always imported.
                if (pm.PersistentItems[i].ImportState == CdmPersistenceItem.eImportState.IS_NONE)
                    continue;
                else if (pm.PersistentItems[i].ImportState == CdmPersistenceItem.eImportState.IS_REQUEST &&
                    lvCheckedItems != null &&
                    lvCheckedItems.Cast<System.Windows.Forms.ListViewItem>().Where(item => i == (int)item.Tag).FirstOrDefault() == null)
                    continue;
                pm.PersistentItems[i].Item.ReadFromXML(exportImportXml.PersistentItems[i].Text);
                // Marks the item as changed once the file's XML has been read into it.
                pm.PersistentItems[i].Item.IsDirty = true;

                //for ComConfig, the BusConfig must also be imported from the file
                if (!string.IsNullOrEmpty(exportImportXml.PersistentItems[i].Tag) &&
                    exportImportXml.PersistentItems[i].Tag.Equals("Comm"))
                {
                    for (int j = 0; (j < pm.PersistentItems.Count) && (j < exportImportXml.PersistentItems.Length); j++)
                    {
                        if (!string.IsNullOrEmpty(exportImportXml.PersistentItems[j].Tag) &&
                            exportImportXml.PersistentItems[j].Tag.Equals(typeof(LeStdComConfig).Name))
                        {
                            pm.PersistentItems[j].Item.ReadFromXML(exportImportXml.PersistentItems[j].Text);
                            pm.PersistentItems[j].Item.IsDirty = true;
                            break;
                        }
                    }
                }
            }

            // Called once after the loop, including when no item was imported.
            pm.ForceTransient();
        }

        /// <summary>
        /// Parses the XML data of a file and passes it the the rest of the program
        /// </summary>
        /// <param name="fileName">File to read the data from</param>
        public override void ReadFromFile(String fileName)
        {
            // Deserialization errors reach the caller. Nothing is imported until every check below
            // passes.
            Telnelin.FDT.XmlProject.ExportImportXml exportImportXml = XmlSerialization.Deserialize<Telnelin.FDT.XmlProject.ExportImportXml>(fileName);

            var typeIdent = m_lookup.LookFor<TypeIdentService>();
            CdmDeviceType currentDeviceType = m_dmDtmBase.GetDeviceType();
            
            //type ident is internal -> HashCode unnecessary
            var ti = exportImportXml.GetPersistentItemByTag(nameof(TypeIdentService));
            // A file without the TypeIdentService item is rejected as invalid.
            if (ti == null)
                throw new Exception(string.Format("Invalid Import file '{0}'.", fileName));

            m_typeIdentification = XmlSerialization.DeserializeFromString<TypeIdentification>(ti.Text);
            //the check for the version is not necessary, because the same dtm ensures this behaviour (only vendor and family is security important)
            if (!exportImportXml.DtmDeviceType.DeviceTypeInformation.Equals(currentDeviceType.GetDeviceTypeInformation()) ||
                !exportImportXml.DtmDeviceType.VersionInformation.Vendor.Equals(currentDeviceType.GetVerInfo_Vendor()))
                
                throw new Exception(string.Format(Telnelin.RS6045UI.Properties.Resources.ResourceManager.GetString("MsgImportDifferentVendorFamiliy", m_cultureSwitcher.Language),
                    exportImportXml.DtmDeviceType.VersionInformation.Vendor,
                    exportImportXml.DtmDeviceType.DeviceTypeInformation));
            // Rejects the file when CompareVerInfo_Version(current, file) is negative. Under the
            // usual compare convention, that means the running DTM is older than the one that
            // wrote the file. Files from the same or an older version pass.
            if (CdmDeviceType.CompareVerInfo_Version(currentDeviceType.GetVerInfo_Version(), exportImportXml.DtmDeviceType.VersionInformation.Version) < 0)
                throw new Exception(string.Format(Telnelin.RS6045UI.Properties.Resources.ResourceManager.GetString("MsgImportDifferentDtmVersion", m_cultureSwitcher.Language),
                    currentDeviceType.GetVerInfo_Version(),
                    exportImportXml.DtmDeviceType.VersionInformation.Version));
            // Only file format versions up to 1 are accepted.
            if (exportImportXml.Version > 1)
                throw new Exception(string.Format(Telnelin.RS6045UI.Properties.Resources.ResourceManager.GetString("MsgImportDifferentFileVersion", m_cultureSwitcher.Language),
                    exportImportXml.Version));

			// Stays null unless the component dialog is shown and confirmed. A null value tells
			// ImportItems to import every item whose state is not IS_NONE.
			System.Windows.Forms.ListView.CheckedListViewItemCollection lvCheckedItems = null;
            //Type Ident could be determined
            if (typeIdent.DtmTypeIdent.IsDefined())
            {
                // A differing device type needs a yes/no answer. No ends the import. Yes imports
                // all importable items without a component choice, because lvCheckedItems stays
                // null.
                if (!typeIdent.DtmTypeIdent.Equals(m_typeIdentification))
                {
                    string question1 = string.Format(Telnelin.RS6045UI.Properties.Resources.ResourceManager.GetString("MsgImportDifferentDeviceType1", m_cultureSwitcher.Language),
                           m_typeIdentification.ToString(m_cultureSwitcher.Language),
						    typeIdent.DtmTypeIdent.ToString(m_cultureSwitcher.Language));
					string question2 = Telnelin.RS6045UI.Properties.Resources.ResourceManager.GetString("MsgImportDifferentDeviceType2", m_cultureSwitcher.Language);
					string caption = Telnelin.RS6045UI.Properties.Resources.ResourceManager.GetString("MsgImportDifferentDeviceTypeCaption", m_cultureSwitcher.Language);
                       
                    if (MessageBox.Show(question1 + Environment.NewLine + Environment.NewLine + question2, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                        == DialogResult.No)
                        return;
                }
                else {
                    ComponentSelector dialog = new ComponentSelector(m_lookup);
                    dialog.TipText = Telnelin.RS6045UI.Properties.Resources.ResourceManager.GetString("CompSelectorTipTextImport", m_cultureSwitcher.Language);
                    dialog.TipImage = Ixmerix.UIControlLibrary.Properties.Resources.ImportFromFile32;
                    // iterate persistent items, and add them to the selector
                    for (int i = 0; i < pm.PersistentItems.Count && i < exportImportXml.PersistentItems.Length; i++)
                    {
                        if (!string.IsNullOrEmpty(exportImportXml.PersistentItems[i].Text) &&
                            pm.PersistentItems[i].ImportState == CdmPersistenceItem.eImportState.IS_REQUEST)
                        {
                            // The display name and description come from resources keyed "Comp"
                            // plus the item's tag. For example, the tag Comm reads CompComm and
                            // CompCommDescription.
                            string name = Telnelin.UIControlLibrary.Properties.Resources.ResourceManager.GetString("Comp" + pm.PersistentItems[i].Tag, m_cultureSwitcher.Language);
                            string desc = Telnelin.UIControlLibrary.Properties.Resources.ResourceManager.GetString("Comp" + pm.PersistentItems[i].Tag + "Description", m_cultureSwitcher.Language);
                            ListViewItem item = new ListViewItem();
                            item.Tag = i;
                            item.SubItems[(int)ComponentSelector.ListViewColumns.Name].Text = name;
                            item.SubItems.Add(desc);
                            item.Checked = true;

                            dialog.LVComponents.Items.Add(item);
                        }
                    }
                    // With nothing to offer, the dialog is not shown and lvCheckedItems stays
                    // null, so every non-IS_NONE item is imported. Cancel ends the import without
                    // changes.
                    if (dialog.LVComponents.Items.Count > 0)
                    {
                        dialog.LVComponents.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
                        if (dialog.ShowDialog() == DialogResult.Cancel)
                            return;
                        else
                            lvCheckedItems = dialog.LVComponents.CheckedItems;
                    }
                }
            }

            ImportItems(pm, exportImportXml, lvCheckedItems);
        }
        #endregion
    }
}
