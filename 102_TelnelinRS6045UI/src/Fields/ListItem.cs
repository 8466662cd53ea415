using System;
using Telnelin.RS6045.FieldEditor;
using Telnelin.RS6045.FieldEditorImpl;

namespace Telnelin.RS6045UI.Fields
{
    /// <summary>
    /// One imported field point of FieldImportFunctionalities: the point as
    /// the user gave it (UserXPos/UserYPos), the point on the beam it was snapped to (XPos/YPos),
    /// that beam with its radius, and the distance between both points (Diff, set by CalculateDiff).
    /// </summary>
    public class ListItem
    {
        private readonly IBeamMapping m_beamLayer;

        public ListItem(IBeamMapping beamLayer)
        {
            m_beamLayer = beamLayer;
            BeamValue = new BeamValue();
        }

        public double XPos { get; set; }
        public double YPos { get; set; }
        public double UserXPos { get; set; }
        public double UserYPos { get; set; }
        public BeamValue BeamValue { get; private set; }
        public double Diff { get; private set; }

        public void CalculateDiff()
        {
            double dx = UserXPos - XPos;
            double dy = UserYPos - YPos;
            Diff = System.Math.Sqrt(dx * dx + dy * dy);
        }
    }
}
