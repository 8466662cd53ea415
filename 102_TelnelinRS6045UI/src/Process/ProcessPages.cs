using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Telnelin.I18N;
using Telnelin.RS6045.Telegrams;
using Telnelin.Services;
using Telnelin.RS6045UI.Properties;

namespace Telnelin.RS6045UI.Process
{
    // Pages RS6045View opens by type (ControlTag), in a plain layout.

    /// <summary>
    /// The measured contour (MeasureContourCtrl) with a table below it that shows the signals of
    /// the state image each cycle's reply carries, one IOGridEntry a row.
    /// </summary>
    public abstract class SignalsCtrlBase : MeasureContourCtrl
    {
        private readonly BindingList<IOGridEntry> m_rows = new BindingList<IOGridEntry>();
        private readonly DataGridView m_grid = new DataGridView
        {
            Dock = DockStyle.Bottom,
            Height = 160,
            ReadOnly = true,
            AllowUserToAddRows = false,
            RowHeadersVisible = false,
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
        };

        protected SignalsCtrlBase(Lookup lookup)
            : base(lookup)
        {
            CultureSwitcher cultureSwitcher = lookup != null ? lookup.LookFor<CultureSwitcher>() : null;
            m_grid.AutoGenerateColumns = false;
            foreach (string name in new[] { "colPort", "colDirection", "colFunction", "colIOValue" })
            {
                DataGridViewColumn column = name == "colDirection" ? new DataGridViewImageColumn() : new DataGridViewTextBoxColumn();
                column.Name = column.DataPropertyName = name;
                column.HeaderText = Resources.ResourceManager.GetString(name, cultureSwitcher != null ? cultureSwitcher.Language : null) ?? name;
                column.DefaultCellStyle.NullValue = null;
                m_grid.Columns.Add(column);
            }
            m_grid.DataSource = m_rows;
            Controls.Add(m_grid);
            MeasureContourRequest.DisplayInfoData += OnMeasureData;
        }

        /// <summary>The rows shown now.</summary>
        public IList<IOGridEntry> Rows
        {
            get { return m_rows; }
        }

        /// <summary>The rows of one state image.</summary>
        protected abstract IEnumerable<IOGridEntry> Signals(StateImageType1 stateImage);

        /// <summary>A port whose direction the configuration sets (no image).</summary>
        protected static IOGridEntry Port(string port, bool value)
        {
            return new IOGridEntry(port, new System.Drawing.Bitmap(1, 1), string.Empty, value ? "1" : "0");
        }

        protected static IOGridEntry Input(string port, bool value)
        {
            return new IOGridEntry(port, Resources.DigInput, string.Empty, value ? "1" : "0");
        }

        protected static IOGridEntry Output(string port, bool value)
        {
            return new IOGridEntry(port, Resources.DigOutput, string.Empty, value ? "1" : "0");
        }

        private void OnMeasureData(TeleMeaStd1Res res)
        {
            if (res.Content.StateImage != null && IsHandleCreated)
            {
                BeginInvoke(new Action(() => ShowSignals(res.Content.StateImage)));
            }
        }

        /// <summary>Fills the table from <paramref name="stateImage"/>.</summary>
        public void ShowSignals(StateImageType1 stateImage)
        {
            m_rows.Clear();
            foreach (IOGridEntry row in Signals(stateImage))
            {
                m_rows.Add(row);
            }
        }
    }

    /// <summary>
    /// Inputs and outputs (Process tab, "EA representation"): the measured contour and the state of
    /// the device's connections: the configurable ports EA1 to EA4, the inputs SE1 and SE2 and the
    /// outputs A1 to A4 and MELD.
    /// </summary>
    public class EACtrl : SignalsCtrlBase
    {
        public EACtrl(Lookup lookup)
            : base(lookup)
        {
            Name = "EACtrl";
        }

        protected override IEnumerable<IOGridEntry> Signals(StateImageType1 s)
        {
            return new[]
            {
                Port("EA1", s.IsEA1), Port("EA2", s.IsEA2), Port("EA3", s.IsEA3), Port("EA4", s.IsEA4),
                Input("SE1", s.IsSE1), Input("SE2", s.IsSE2),
                Output("A1", s.IsA1), Output("A2", s.IsA2), Output("A3", s.IsA3), Output("A4", s.IsA4), Output("MELD", s.IsMELD),
            };
        }
    }

    /// <summary>
    /// The signals a Profinet device hands to the controller instead of its connections (Process
    /// tab under Profinet communication): OSSD and warning field states of both channels, the
    /// monitored field pairs F1 to F10 and the states of protective functions A and B.
    /// </summary>
    public class PnSignalsCtrl : SignalsCtrlBase
    {
        public PnSignalsCtrl(Lookup lookup)
            : base(lookup)
        {
            Name = "PnSignalsCtrl";
        }

        protected override IEnumerable<IOGridEntry> Signals(StateImageType1 s)
        {
            bool[] fieldPairs = { s.IsF1, s.IsF2, s.IsF3, s.IsF4, s.IsF5, s.IsF6, s.IsF7, s.IsF8, s.IsF9, s.IsF10 };
            var rows = new List<IOGridEntry>
            {
                Output("OssdA", s.IsOssdA), Output("OssdB", s.IsOssdB), Output("OssdWfA", s.IsOssdWfA), Output("OssdWfB", s.IsOssdWfB),
            };
            for (int i = 0; i < fieldPairs.Length; i++)
            {
                rows.Add(Output("F" + (i + 1), fieldPairs[i]));
            }
            foreach (var protFunc in new[] { Tuple.Create("A", s.ProtectionFunctionA), Tuple.Create("B", s.ProtectionFunctionB) })
            {
                rows.Add(Output("ProtFunc" + protFunc.Item1 + ".Active", protFunc.Item2.IsActive));
                rows.Add(Output("ProtFunc" + protFunc.Item1 + ".PfFree", protFunc.Item2.IsPfFree));
                rows.Add(Output("ProtFunc" + protFunc.Item1 + ".WfFree", protFunc.Item2.IsWfFree));
            }
            return rows;
        }
    }

    /// <summary>The UDP beam viewer (108's) on the port of this view's UDP viewer settings.</summary>
    public class UdpViewerBeamsDACtrl : Alrotra.PlutoUI.Process.UdpViewerBeamsDACtrl
    {
        public UdpViewerBeamsDACtrl(Lookup lookup, UdpViewerSettingsData settings)
            : base(lookup, () => settings != null ? settings.Port : new UdpViewerSettingsData().Port)
        {
        }
    }

    /// <summary>
    /// Simulate mode (108's page) with the RS6045's own parts: its identity (RSL 400) for the
    /// configuration comparison, its first active field pair sent when the simulation starts, and its measured
    /// contour, EA representation and SimulateModeInfoCtrl (the field pair choice, sent through SimulateModeCommon)
    /// below the node while the simulation runs.
    /// </summary>
    public class SimulateModeCtrl : Alrotra.PlutoUI.Process.SimulateModeCtrl
    {
        public SimulateModeCtrl(Lookup lookup)
            : base(lookup, typeof(MeasureContourCtrl), typeof(EACtrl), typeof(SimulateModeInfoCtrl))
        {
        }

        protected override Alrotra.Telegrams.RS.Common.CIdentParams DeviceIdentParams
        {
            get
            {
                var identity = m_lookup.LookFor<Telnelin.RS6045.DeviceIdentityService.IDeviceIdentityService<Alrotra.Telegrams.RS.Common.Ident.IdentParamsRsl400>>();
                return identity != null ? identity.DeviceIdentData.IdentParams : null;
            }
        }

        protected override void SendFirstSimulateSelection()
        {
            var fps = SimulateModeCommon.EnumerateFPs(1, m_configService, m_parameterAccessProfile);
            if (fps != null && fps.Length != 0)
                SimulateModeCommon.SendSimulateSelBankFpReq(fps[0], new Telnelin.TransactionService.TransactionCB(OnSimulateSelBankFpTransactionCB),
                    m_lookup, m_transService, m_configService, m_parameterAccessProfile);
        }
    }
}
