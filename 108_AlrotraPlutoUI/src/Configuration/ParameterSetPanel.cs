using System.Linq;
using System.Windows.Forms;
using Ixmerix.UIControlLibrary;
using Telnelin.ModelDataService;
using Telnelin.Parameter;
using Telnelin.FieldEditor;
using Telnelin.Services;
using Telnelin.UIControlLibrary;

namespace Alrotra.PlutoUI.Configuration
{
    using XmlParameterClassType = Telnelin.Parameter.Serialized.XmlParameterClassType;
    /// <summary>
    /// A parameter panel that shows the parameters of configuration sets one below the other,
    /// each bound to the configuration (selection or numeric), and can describe itself. Base of
    /// the plain Pluto parameter panels (OSSD, field record, field record switching).
    /// </summary>
    public class ParameterSetPanel : DivParamPanelBase
    {
        protected IModelDataService m_configService;
        protected ParameterAccessProfile m_parameterAccessProfile;
        private readonly FlowLayoutPanel m_layout;

        public ParameterSetPanel(Lookup lookup)
            : base(lookup)
        {
            if (lookup != null)
            {
                m_configService = ModelServiceSelector.LookFor(lookup, "Config");
                m_parameterAccessProfile = lookup.LookFor<ParameterAccessProfile>();
            }
            m_layout = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true };
            Controls.Add(m_layout);
        }

        /// <summary>
        /// Adds a group box with the active selection and range parameters of the set.
        /// </summary>
        protected void AddParameterSet(string setId)
        {
            IParameterSet set = m_configService != null ? m_configService.GetParameterSetById(setId) : null;
            if (set == null)
            {
                return;
            }

            var group = new LeGroupBox { Text = set.Name, Width = 640 };
            var groupLayout = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false };
            group.Controls.Add(groupLayout);
            foreach (IParameter parameter in set.Parameters.Where(p => p.Active))
            {
                DivParamCtrlBase ctrl = null;
                switch (parameter.ParameterClass.ClassType)
                {
                    case XmlParameterClassType.selection:
                        var select = new DivSelectParamCtrl { Id = parameter.ID.RawPath, Width = 600 };
                        m_configService.BindParamCtrl(select);
                        BindParamCtrl(select);
                        ctrl = select;
                        break;
                    case XmlParameterClassType.range:
                        var numeric = new DivNumericParamCtrl { Id = parameter.ID.RawPath, Width = 600 };
                        ((ModelDataServiceBase)m_configService).BindParamCtrl(numeric);
                        BindParamCtrl(numeric);
                        ctrl = numeric;
                        break;
                }
                if (ctrl != null)
                {
                    groupLayout.Controls.Add(ctrl);
                }
            }
            // The group's height follows its rows (a docked layout gives an auto-sized group box
            // no size under Mono, which hid the values right of the names).
            group.Height = groupLayout.Controls.Cast<Control>().Sum(c => c.Height + c.Margin.Vertical) + 30;
            m_layout.Controls.Add(group);
        }

        /// <summary>
        /// The names of the groups shown, one a line.
        /// </summary>
        public string GetDescription()
        {
            return string.Join("\n", m_layout.Controls.OfType<LeGroupBox>().Select(g => g.Text));
        }
    }
}
