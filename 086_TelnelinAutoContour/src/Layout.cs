/*
 * Picks the beam angle and beam offset tables for a BeamLayout from the device layout type, and
 * throws for any other type. For RSL400 the angles are spread evenly over 270 degrees and every
 * offset is the origin. BeamOffsets copies the point array it is given. Both the RSL400 angle
 * table and the offset table return a default value for an out-of-range index instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Telnelin.Geometric;
using Telnelin.RS6045.FieldEditor;

namespace Telnelin.AutoContour
{
  public sealed class BeamLayout : IBeamLayer
  {
    public BeamLayout(DeviceLayoutType layoutType)
    {
      if (layoutType == DeviceLayoutType.RSL200)
      {
        BeamAngles = new BeamAnglesRsl200();
        BeamOffsets = new BeamOffsets(BeamAnglesRsl200.BEAM_OFFSET_POSITIONS);
      }
      else if (layoutType == DeviceLayoutType.RSL400)
      {
        BeamAngles = new BeamAnglesRsl400();
        // One zero offset per RSL400 beam, so offset indexes line up with the 2700 angles.
        BeamOffsets = new BeamOffsets(Enumerable.Repeat<PointD>(new PointD(0f, 0f), 2700).ToArray());
      }
      else throw new Exception("Unsupported layout typ.");
    }

    public IBeamAngles BeamAngles { get; private set; }
    public IBeamOffsets BeamOffsets { get; private set; }
  }

  #region RSL400 beamlayout

  internal class BeamAnglesRsl400 : IBeamAngles
  {
    private double[] m_values;

    public double[] Values
    {
      get { return m_values; }
    }

    internal BeamAnglesRsl400()
    {
      double angle = 270;
      double maxAngle = 225;
      int beamCount = 2700;

      m_values = new double[2700];
      // This gives 0.1 degree per beam: index 0 is 225 degrees and index 2699 is 225 - 269.9 =
      // -44.9 degrees, stored in radians.
      double stepDeg = angle / beamCount;
      for (int i = 0; i < m_values.Length; i++)
      {
        m_values[i] = ConvertAngle.Deg2Rad(maxAngle - i * stepDeg);
      }
    }

    public double this[int index]
    {
      get { return (index < 0 || index >= m_values.Length) ? 0.0 : m_values[index]; }
    }

    public int Length
    {
      get { return m_values.Length; }
    }

    /// <summary>
    /// Linear scan for the nearest stored angle; strict less-than keeps the lowest index on ties,
    /// and a NaN input leaves -1.
    /// </summary>
    public int IndexAtDeg(double deg)
    {
      int index = -1;
      double minAngle = Double.MaxValue;
      double radians = ConvertAngle.Deg2Rad(deg);

      for (int i = 0; i < m_values.Length; i++)
      {
        double a = Math.Abs(m_values[i] - radians);
        if (a < minAngle)
        {
          minAngle = a;
          index = i;
        }
      }
      return index;
    }  
  }

  #endregion BeamLayout

  #region Point layout

  internal class BeamOffsets : IBeamOffsets
  {
    private PointD[] m_values;

    public PointD[] Values
    {
      get { return m_values; }
    }

    public BeamOffsets(PointD[] points)
    {
      // Copies into its own array, so reassigning elements of the caller's array later does not
      // change these offsets.
      m_values = new PointD[points.Length];
      points.CopyTo(m_values, 0);
    }

    public PointD this[int index]
    {
      get { return (index < 0 || index >= m_values.Length) ? new PointD() : m_values[index]; }
    }

    public int Length
    {
      get { return m_values.Length; }
    }
  }

  #endregion Point layout
}
