/*
 * A WinForms panel that lets the user pick any mix of three reset actions for a connected device
 * and run them with one button. The constructor checks all three boxes and takes the transaction
 * service, event client and culture switcher from the lookup. Connection changes and reparenting
 * both go through one method that enables the button only while the transaction service reports a
 * connection. On click, a service-file item runs first, then a config delete and a log delete,
 * each as its own item started in that order. A success message follows when either delete was
 * chosen.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Telnelin.ModelDataService;
using Telnelin.RS6045.TransactionService;
using Telnelin.RS6045UI.Diagnosis;
using Telnelin.RS6045UI.Properties;
using Telnelin.Services;
using Telnelin.I18N;
using Telnelin.TransactionService;
using Ixmerix.UIControlLibrary;
using Alrotra.RS.Common;
using Alrotra.Telegrams.RS.Common;
using CFileTransferElement = Telnelin.RS6045.Telegrams.CFileTransferElement;

namespace Telnelin.RS6045UI.Service
{
    public class FactoryResetCtrl : DtmAppContentBase
    {
        /// <summary>
        /// Passed on to every item the click handler creates and used to find the PnComm and PnIm
        /// model services.
        /// </summary>
        private Lookup m_lookup;

        private IRS6045TransactionService m_transService;

        private EventClient m_eventClient;

        private CultureSwitcher m_cultureSwitcher;

        private System.ComponentModel.IContainer components;

        private LeGroupBox m_gbFactoryReset1;

        private Button m_btnFactoryReset;

        private CheckBox m_checkBoxResetConfig;

        private CheckBox m_checkBoxServiceFile;

        private CheckBox m_checkBoxResetLogs;

        public FactoryResetCtrl(Lookup lookup)
        {
            this.m_lookup = lookup;
            InitializeComponent();
            // All three actions start selected, so a click with no changes runs the service file
            // item and both deletes.
            this.m_checkBoxServiceFile.Checked = true;
            this.m_checkBoxResetConfig.Checked = true;
            this.m_checkBoxResetLogs.Checked = true;
            if (this.m_lookup != null)
            {
                this.m_transService = m_lookup.LookFor<IRS6045TransactionService>();
                this.m_eventClient = m_lookup.LookFor<EventClient>();
                this.m_cultureSwitcher = m_lookup.LookFor<CultureSwitcher>();
            }

            m_cultureSwitcher.ApplyLanguage(this);

            if (this.m_eventClient != null)
            {
                // Keeps the button's enabled state in step with the device connection for as long
                // as this panel lives.
                this.m_eventClient.ConnectionStateChanged += this.OnConnectionStateChanged;
            }
        }

        #region ConnectionStateLogics: event handlers and helpers

        private void OnConnectionStateChanged(Telnelin.TransactionService.ConnectionStateChangedEventArgs e)
        {
            this.SetConnectionStateDependencies();
        }

        private void SetConnectionStateDependencies()
        {
            if (this.m_transService != null)
            {
                // Without a transaction service the button keeps whatever Enabled state it already
                // had.
                if (this.m_transService.Connected)
                    this.m_btnFactoryReset.Enabled = true;
                else
                    this.m_btnFactoryReset.Enabled = false;
            }
        }

        #endregion

        protected override void OnParentChanged(System.EventArgs e)
        {
            base.OnParentChanged(e);
            // Refreshes the button when the panel is attached, since the connection may have
            // changed while it was detached; a null parent skips the check.
            if (this.Parent != null)
                this.SetConnectionStateDependencies();
        }

        private void m_btnFactoryReset_Click(object sender, System.EventArgs e)
        {
            if (m_checkBoxServiceFile.Checked)
            {
                DeviceServiceFileItem item = new DeviceServiceFileItem(m_lookup);
                // This item is bound through StandaloneParentControl, while the reset items below
                // use ParentControl.
                item.StandaloneParentControl = this;
                item.Text = m_checkBoxServiceFile.Text;
                item.StartAction();
            }
            if (m_checkBoxResetConfig.Checked)
            {
                // Four config files are always removed from the DevIntConfig location, plus
                // SafetyConfig from DevTraiffic. PnComConfig and PnImConfig are added only when
                // their model service exists and holds a model, so with only PnComm loaded the
                // list has 6 entries.
                var removeFiles = new List<DeleteFileParameter>();
                removeFiles.Add(new DeleteFileParameter(CFileTransferElement.eLocation.DevIntConfig, "ComConfig"));
                removeFiles.Add(new DeleteFileParameter(CFileTransferElement.eLocation.DevIntConfig, "MiscConfig"));
                removeFiles.Add(new DeleteFileParameter(CFileTransferElement.eLocation.DevIntConfig, "AccConfig"));
                removeFiles.Add(new DeleteFileParameter(CFileTransferElement.eLocation.DevIntConfig, "SafetyConfig"));
                removeFiles.Add(new DeleteFileParameter(CFileTransferElement.eLocation.DevTraiffic, "SafetyConfig"));

                IModelDataService modelDataServicePnCom = ModelServiceSelector.LookFor(m_lookup, "PnComm");
                if (modelDataServicePnCom != null && modelDataServicePnCom.ParamContainer.HasModel())
                    removeFiles.Add(new DeleteFileParameter(CFileTransferElement.eLocation.DevTraiffic, "PnComConfig"));

                IModelDataService modelDataServicePnIm = ModelServiceSelector.LookFor(m_lookup, "PnIm");
                if (modelDataServicePnIm != null && modelDataServicePnIm.ParamContainer.HasModel())
                    removeFiles.Add(new DeleteFileParameter(CFileTransferElement.eLocation.DevTraiffic, "PnImConfig"));

                // Each delete group gets its own list and item, so config and log deletes run as
                // two separate actions.
                FactoryResetItem item = new FactoryResetItem(m_lookup, removeFiles);
                item.ParentControl = this;
                item.Text = m_checkBoxResetConfig.Text;
                item.StartAction();
            }
            if (m_checkBoxResetLogs.Checked)
            {
                var removeFiles = new List<DeleteFileParameter>();
                removeFiles.Add(new DeleteFileParameter(CFileTransferElement.eLocation.DevIntConfig, "AccessPowerOff.dat"));
                removeFiles.Add(new DeleteFileParameter(CFileTransferElement.eLocation.DevTraiffic, "ErrorPowerOff.dat"));

                FactoryResetItem item = new FactoryResetItem(m_lookup, removeFiles);
                item.ParentControl = this;
                item.Text = m_checkBoxResetLogs.Text;
                item.StartAction();
            }

            // Shown only for the delete actions, so a service-file-only run shows no message; no
            // result from the StartAction calls is checked before it appears. Text and caption
            // come from resources in the culture switcher's current language.
            if (m_checkBoxResetConfig.Checked || m_checkBoxResetLogs.Checked)
            {
                MessageBox.Show(Resources.ResourceManager.GetString("MsgFactoryResetSuccess", m_cultureSwitcher.Language), Resources.ResourceManager.GetString("NodeFactoryReset", m_cultureSwitcher.Language), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Disposes the designer component container when disposing managed resources, then lets
        /// the base class clean up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the group box holds the three check boxes and the button, texts and
        /// positions come from this control's resources, and the button's Click goes to the reset
        /// handler.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FactoryResetCtrl));
            this.m_gbFactoryReset1 = new LeGroupBox();
            this.m_checkBoxServiceFile = new CheckBox();
            this.m_btnFactoryReset = new Button();
            this.m_checkBoxResetLogs = new CheckBox();
            this.m_checkBoxResetConfig = new CheckBox();
            this.m_gbFactoryReset1.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_gbFactoryReset1
            // 
            resources.ApplyResources(this.m_gbFactoryReset1, "m_gbFactoryReset1");
            this.m_gbFactoryReset1.Controls.Add(this.m_checkBoxServiceFile);
            this.m_gbFactoryReset1.Controls.Add(this.m_btnFactoryReset);
            this.m_gbFactoryReset1.Controls.Add(this.m_checkBoxResetLogs);
            this.m_gbFactoryReset1.Controls.Add(this.m_checkBoxResetConfig);
            this.m_gbFactoryReset1.Name = "m_gbFactoryReset1";
            // 
            // m_checkBoxServiceFile
            // 
            resources.ApplyResources(this.m_checkBoxServiceFile, "m_checkBoxServiceFile");
            this.m_checkBoxServiceFile.Name = "m_checkBoxServiceFile";
            this.m_checkBoxServiceFile.UseVisualStyleBackColor = true;
            // 
            // m_btnFactoryReset
            // 
            resources.ApplyResources(this.m_btnFactoryReset, "m_btnFactoryReset");
            this.m_btnFactoryReset.Name = "m_btnFactoryReset";
            this.m_btnFactoryReset.UseVisualStyleBackColor = true;
            this.m_btnFactoryReset.Click += new System.EventHandler(this.m_btnFactoryReset_Click);
            // 
            // m_checkBoxResetLogs
            // 
            resources.ApplyResources(this.m_checkBoxResetLogs, "m_checkBoxResetLogs");
            this.m_checkBoxResetLogs.Name = "m_checkBoxResetLogs";
            this.m_checkBoxResetLogs.UseVisualStyleBackColor = true;
            // 
            // m_checkBoxResetConfig
            // 
            resources.ApplyResources(this.m_checkBoxResetConfig, "m_checkBoxResetConfig");
            this.m_checkBoxResetConfig.Name = "m_checkBoxResetConfig";
            this.m_checkBoxResetConfig.UseVisualStyleBackColor = true;
            // 
            // FactoryResetCtrl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.m_gbFactoryReset1);
            this.Name = "FactoryResetCtrl";
            this.m_gbFactoryReset1.ResumeLayout(false);
            this.m_gbFactoryReset1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
