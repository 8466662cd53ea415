namespace Telnelin.RS6045.FieldEditorImpl
{
	using System.Diagnostics;
	using Telnelin.Core;
	using Telnelin.FieldEditor;
	using Telnelin.Geometric;
	using Telnelin.RS6045.FieldEditor;

	/// <summary>
	/// Class represents the ageles of the beams that are used in the field editor
	/// </summary>
	public class BeamAnglesRsl200 : IBeamAngles
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="BeamAnglesRsl200"/> class.
        /// </summary>
        /// <param name="fieldAccessProfile">Fielddefinitions</param>
        public BeamAnglesRsl200( FieldAccessProfile fieldAccessProfile )
        {
            // generate the angles for the beams
            m_beamAngles    = new double[fieldAccessProfile.BeamCount];

            // The first half of the array holds the beams from Beam180DegreeOffset, the second
            // half those from Beam270DegreeOffset; each beam sits half a step into its sector, so
            // with AngleDistance2 = 0.5 beam 0 is offset + 0.25 degrees times the direction.
            for( int index = 0; index < (fieldAccessProfile.BeamCount / 2); index++ )
            {
                m_beamAngles[index]                         = ConvertAngle.Deg2Rad(fieldAccessProfile.Beam180DegreeOffset + fieldAccessProfile.Beam180to270Direction * fieldAccessProfile.AngleDistance2 * ( index + 0.5 ));
                // With an odd BeamCount the last element is never written and stays 0.
                m_beamAngles[( fieldAccessProfile.BeamCount / 2 ) + index]  = ConvertAngle.Deg2Rad(fieldAccessProfile.Beam270DegreeOffset + fieldAccessProfile.Beam180to270Direction * fieldAccessProfile.AngleDistance1 * ( index + 0.5 ));
            }
        }

        #region public Membervariables / properties

        /// <summary>
        /// Access with [] for the angle of the given beam index
        /// </summary>
        public double this[int index]
        {
            get
            {
                // if the index is not valid => use index Zero
                if( !( ( 0 <= index ) && ( index < m_beamAngles.Length ) ) )
                {
                    // An out-of-range index is a caller error; in release builds it silently reads
                    // beam 0 instead of throwing.
                    Debug.Assert(false);

                    index = 0;
                }

                return m_beamAngles[index];
            }
        }

        /// <summary>
        /// Number of angles
        /// </summary>
        public int Length
        {
            get
            {
                return m_beamAngles.Length;
            }
        }

        #endregion public Membervariables / properties

        #region private Membervariables

        /// <summary>The beam angles container</summary>
        private double[]    m_beamAngles;

        #endregion private Membervariables
    }
}
