/*
 * Holds beam values in a fixed-length array of doubles; the indexer and Values share that array,
 * so writes through either show in both.
 */
using Telnelin.RS6045.FieldEditor;

namespace Telnelin.AutoContour
{
  public sealed class BeamData : IBeamData
  {
    private readonly double[] m_Data;

    public BeamData(int size)
    {
      m_Data = new double[size];
    }

    public int Length
    {
      get { return m_Data.Length; }
    }

    public double this[int index]
    {
      get { return m_Data[index]; }
      set { m_Data[index] = value; }
    }

    public double[] Values { get { return m_Data; } }
  }
}
