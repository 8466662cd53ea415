using System;
using System.Windows.Forms;
using Ixmerix.UIControlLibrary;
using Telnelin.FieldEditor;
using Telnelin.RS6045.FieldEditorImpl;
using Telnelin.Services;
using Telnelin.UIControlLibrary;
using Alrotra.Telegrams.RS.Pluto;
using Alrotra.Pluto.UDP;

namespace Alrotra.PlutoUI.Process
{
    /// <summary>
    /// The measured contour of the connected device, drawn in a field editor and updated
    /// cyclically by 034's CyclicMeasureContourRequest while the view is shown; the operating
    /// parameters it reads go to the node's info pane (MeasureContourInfoCtrl).
    /// </summary>
    public class MeasureContourCtrl : DtmAppContent
    {
        protected readonly RS6045Editor m_sFEditor;
        protected readonly Alrotra.Pluto.CyclicMeasureContourRequest m_meaContRequest;
        private IProcessInfoBaseCtrl m_infoCtrl;

        public MeasureContourCtrl(Lookup lookup)
            : this(lookup, false)
        {
        }

        protected MeasureContourCtrl(Lookup lookup, bool displayMonitoredFieldRecord)
            : base(lookup)
        {
            FieldAccessProfile fieldAccessProfile = lookup != null ? lookup.LookFor<FieldAccessProfile>() : null;
            m_sFEditor = new RS6045Editor(new BeamLayerRsl200(fieldAccessProfile), lookup) { Dock = DockStyle.Fill };
            m_meaContRequest = new Alrotra.Pluto.CyclicMeasureContourRequest(lookup, m_sFEditor, displayMonitoredFieldRecord);
            m_sFEditor.ParentChanged += m_meaContRequest.OnParentChanged;
            m_sFEditor.Disposed += m_meaContRequest.OnDisposed;
            m_meaContRequest.DisplayInfoData += OnInfoData;
            Controls.Add(m_sFEditor);
        }

        protected override void OnParentChanged(EventArgs e)
        {
            if (Parent != null && AssignedNode != null && AssignedNode.Content.InformContent != null)
            {
                m_infoCtrl = AssignedNode.Content.InformContent.Control as IProcessInfoBaseCtrl;
                if (m_infoCtrl != null)
                {
                    m_infoCtrl.InitDisplay();
                }
            }
            base.OnParentChanged(e);
        }

        /// <summary>Operating parameters of the last cycle (on the request's thread).</summary>
        protected virtual void OnInfoData(TeleOperatingParameterRes data)
        {
            Control info = m_infoCtrl as Control;
            if (info != null && info.IsHandleCreated)
            {
                info.BeginInvoke(new Action(() => m_infoCtrl.ShowInfoData(data)));
            }
        }
    }

    /// <summary>
    /// The evaluation area: the measured contour together with the field record the device
    /// monitors, and the inputs and the OSSD of the device's state image.
    /// </summary>
    public class EACtrl : MeasureContourCtrl
    {
        private readonly DataGridView m_signals = new DataGridView
        {
            Dock = DockStyle.Bottom,
            Height = 120,
            ReadOnly = true,
            AllowUserToAddRows = false,
            RowHeadersVisible = false,
            ColumnHeadersVisible = false,
            ColumnCount = 9,
        };

        public EACtrl(Lookup lookup)
            : base(lookup, true)
        {
            m_signals.Rows.Add("OSSD", "IN1", "IN2", "IN3", "IN4", "IN5", "IN6", "IN7", "IN8");
            m_signals.Rows.Add();
            Controls.Add(m_signals);
        }

        protected override void OnInfoData(TeleOperatingParameterRes data)
        {
            base.OnInfoData(data);
            if (IsHandleCreated)
            {
                BeginInvoke(new Action(() => ShowSignals(data.Content.StateImage)));
            }
        }

        private void ShowSignals(StateImageType21 image)
        {
            bool[] values = { image.IsOSSD, image.IN1, image.IN2, image.IN3, image.IN4, image.IN5, image.IN6, image.IN7, image.IN8 };
            for (int i = 0; i < values.Length; i++)
            {
                m_signals.Rows[1].Cells[i].Value = values[i] ? "1" : "0";
            }
        }
    }
}
