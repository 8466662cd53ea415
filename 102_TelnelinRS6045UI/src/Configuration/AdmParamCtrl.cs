using System.Windows.Forms;
using Ixmerix.UIControlLibrary;
using Telnelin.Common.Utils;
using Telnelin.ModelDataService;
using Telnelin.Parameter;
using Telnelin.RS6045.ModelDesc;
using Telnelin.RS6045UI.Properties;
using Telnelin.Services;
using Telnelin.UIControlLibrary;

namespace Telnelin.RS6045UI.Configuration
{
    /// <summary>
    /// The administration parameters page, the first node of the configuration tab
    /// (RS6045View creates it with the project name, OSSDParamCtrl names it as its
    /// predecessor, and PrintConfiguration prints the same content): configuration name and
    /// description, responsible person and machine id of the configuration root, and, read only,
    /// the project, the configuration time and the configuration signature.
    /// </summary>
    public class AdmParamCtrl : DivParamPanelBase
    {
        private readonly IModelDataService m_configService;
        private Label m_configTime;
        private Label m_signature;
        private readonly System.Collections.Generic.List<TextParamCtrl> m_texts = new System.Collections.Generic.List<TextParamCtrl>();

        public AdmParamCtrl(Lookup lookup, string projectName)
            : base(lookup)
        {
            if (m_lookup != null)
            {
                m_configService = ModelServiceSelector.LookFor(m_lookup, "Config");
            }
            TableLayoutPanel layout = new TableLayoutPanel { Dock = DockStyle.Top, AutoSize = true, ColumnCount = 2 };
            AddText(layout, ConfigDescrModel.ConfigName, false);
            AddText(layout, ConfigDescrModel.ConfigDesc, false);
            AddText(layout, ConfigDescrModel.RespPers, false);
            AddText(layout, ConfigDescrModel.MachineId, true);
            AddInfo(layout, "AdmParam_Project", projectName);
            if (m_configService != null && m_configService.ParamContainer != null)
            {
                m_configTime = AddInfo(layout, "AdmParam_ConfigTime", null);
                m_signature = AddInfo(layout, "AdmParam_Signature", null);
                UpdateInfo();
            }
            Controls.Add(layout);
        }

        /// <summary>
        /// The texts, the configuration time and the signature are those of the configuration held
        /// now, so an upload or a download between two visits shows on the next one; one read into
        /// the model while the page is shown (upload, import) shows at once, as does the signature
        /// a download writes (on the UI's context) with the configuration time it set.
        /// </summary>
        protected override void OnParentChanged(System.EventArgs e)
        {
            base.OnParentChanged(e);
            if (Parent != null)
            {
                UpdateInfo();
            }
            if (m_configTime != null)
            {
                m_configService.ParamContainer.ConfigurationChanged -= Config_ConfigurationChanged;
                m_configService.ParamContainer.ConfigurationSignatureChanged -= Config_ConfigurationChanged;
                if (Parent != null)
                {
                    m_configService.ParamContainer.ConfigurationChanged += Config_ConfigurationChanged;
                    m_configService.ParamContainer.ConfigurationSignatureChanged += Config_ConfigurationChanged;
                }
            }
        }

        private void Config_ConfigurationChanged(object paramContainer)
        {
            UpdateInfo();
        }

        private void UpdateInfo()
        {
            if (m_configService != null)
            {
                m_texts.ForEach(m_configService.EditCtrlSetValue);
            }
            if (m_configTime == null) return;
            m_configTime.Text = m_configService.ParamContainer.ConfigTime.ToLocalTime().ToString(m_cultureSwitcher.Language);
            m_signature.Text = FormatTool.FormatSignature(m_configService.ParamContainer.ConfigurationSignature);
        }

        private void AddText(TableLayoutPanel layout, string item, bool masked)
        {
            TextParamCtrl ctrl = new TextParamCtrl { Dock = DockStyle.Top };
            ctrl.Id = PathTool.JoinPath(ConfigDescrModel.IdRoot, item);
            ctrl.EditCtrl.UseSystemPasswordChar = masked;
            layout.Controls.Add(ctrl);
            layout.SetColumnSpan(ctrl, 2);
            m_texts.Add(ctrl);
            if (m_configService != null)
            {
                m_configService.BindParamCtrl(ctrl);
            }
        }

        private Label AddInfo(TableLayoutPanel layout, string key, string value)
        {
            layout.Controls.Add(new Label { AutoSize = true, Text = Resources.ResourceManager.GetString(key, m_cultureSwitcher.Language) });
            var valueLabel = new Label { AutoSize = true, Text = value ?? string.Empty };
            layout.Controls.Add(valueLabel);
            return valueLabel;
        }
    }
}
