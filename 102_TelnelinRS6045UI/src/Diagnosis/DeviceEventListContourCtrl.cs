using System;
using System.Windows.Forms;
using Ixmerix.UIControlLibrary;
using Telnelin.UIControlLibrary;
using Telnelin.FieldEditor;
using Telnelin.RS6045.FieldEditorImpl;
using Telnelin.Services;

namespace Telnelin.RS6045UI.Diagnosis
{
    /// <summary>
    /// Contour view of an event log (written from its caller DeviceEventListCtrl, in plain form):
    /// a field editor (SFEditor, which the node's SFEditorInfoCtrl is bound to) for the event log
    /// response data and its hour counter / real time reference pair. Drawing the logged field
    /// violations into the editor is not written (see README).
    /// </summary>
    public class DeviceEventListContourCtrl : DtmAppContent
    {
        private readonly byte[] m_data;
        private readonly uint m_referenceHourCounter;
        private readonly DateTime m_referenceRealTime;

        public RS6045Editor SFEditor { get; private set; }

        public DeviceEventListContourCtrl(Lookup lookup, byte[] data, uint referenceHourCounter, DateTime referenceRealTime)
            : base(lookup)
        {
            m_data = data;
            m_referenceHourCounter = referenceHourCounter;
            m_referenceRealTime = referenceRealTime;
            FieldAccessProfile fieldAccessProfile = lookup != null ? lookup.LookFor<FieldAccessProfile>() : null;
            SFEditor = new RS6045Editor(new BeamLayer(fieldAccessProfile), lookup) { Dock = DockStyle.Fill };
            Controls.Add(SFEditor);
        }
    }
}
