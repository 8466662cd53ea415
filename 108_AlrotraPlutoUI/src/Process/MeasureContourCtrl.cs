using System.Windows.Forms;
using Ixmerix.UIControlLibrary;
using Telnelin.FieldEditor;
using Telnelin.RS6045.FieldEditorImpl;
using Telnelin.Services;
using Telnelin.UIControlLibrary;

namespace Alrotra.PlutoUI.Process
{
    /// <summary>
    /// The measured contour of the connected device, drawn in a field editor and updated
    /// cyclically by 034's CyclicMeasureContourRequest while the view is shown.
    /// </summary>
    public class MeasureContourCtrl : DtmAppContent
    {
        protected readonly RS6045Editor m_sFEditor;
        protected readonly Alrotra.Pluto.CyclicMeasureContourRequest m_meaContRequest;

        public MeasureContourCtrl(Lookup lookup)
            : this(lookup, false)
        {
        }

        protected MeasureContourCtrl(Lookup lookup, bool displayMonitoredFieldRecord)
        {
            FieldAccessProfile fieldAccessProfile = lookup != null ? lookup.LookFor<FieldAccessProfile>() : null;
            m_sFEditor = new RS6045Editor(new BeamLayerRsl200(fieldAccessProfile), lookup) { Dock = DockStyle.Fill };
            m_meaContRequest = new Alrotra.Pluto.CyclicMeasureContourRequest(lookup, m_sFEditor, displayMonitoredFieldRecord);
            m_sFEditor.ParentChanged += m_meaContRequest.OnParentChanged;
            m_sFEditor.Disposed += m_meaContRequest.OnDisposed;
            Controls.Add(m_sFEditor);
        }
    }

    /// <summary>
    /// The evaluation area: the measured contour together with the field record the device
    /// monitors.
    /// </summary>
    public class EACtrl : MeasureContourCtrl
    {
        public EACtrl(Lookup lookup)
            : base(lookup, true)
        {
        }
    }
}
