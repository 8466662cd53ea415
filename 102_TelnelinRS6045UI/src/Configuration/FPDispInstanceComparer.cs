using System;
using Telnelin.FieldEditor;
using Ixmerix.UIControlLibrary.Utils;
using Telnelin.Parameter;

namespace Telnelin.RS6045UI.Configuration
{

  /// <summary>
  /// Comparer for field pair display instances
  /// </summary>
  public class FPDispInstanceComparer : System.Collections.Generic.IEqualityComparer<ComboBoxItem<IParameter>>
  {

    /// <summary>
    /// Access profile
    /// </summary>
    private ParameterAccessProfile m_parameterAccessProfile;


    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="parameterAccessProfile">Access profile</param>
    public FPDispInstanceComparer(ParameterAccessProfile parameterAccessProfile)
    {
      m_parameterAccessProfile = parameterAccessProfile;
    }

    /// <summary>
    /// Interface IEqualityComparer
    /// </summary>
    /// <param name="lhs">Param 1</param>
    /// <param name="rhs">Param 2</param>
    /// <returns>True, if is ok</returns>
    public bool Equals(Object lhs, Object rhs)
    {
      // Arguments of any other type become null here and so never compare equal.
      return Equals(lhs as ComboBoxItem<IParameter>, rhs as ComboBoxItem<IParameter>);
    }

    /// <summary>
    /// Interface IEqualityComparer
    /// </summary>
    /// <param name="lhs">Param 1</param>
    /// <param name="rhs">Param 2</param>
    /// <returns>True, if is ok</returns>
    public bool Equals(ComboBoxItem<IParameter> lhs, ComboBoxItem<IParameter> rhs)
    {
      // Items are equal when their parameters give the same instance display string; a null item
      // is never equal to anything.
      return lhs != null && rhs != null && getFPDispInstance(lhs.Content).Equals(getFPDispInstance(rhs.Content));
    }

    /// <summary>
    /// Interface IEqualityComparer
    /// </summary>
    /// <param name="cmbItem">Param </param>
    /// <returns>HashCode of param</returns>
    public int GetHashCode(Ixmerix.UIControlLibrary.Utils.ComboBoxItem<Telnelin.Parameter.IParameter> cmbItem)
    {
      int retValue = 0;

      if (cmbItem != null)
      {
        // Hashes the same display string that Equals compares, so equal items share a bucket; a
        // null item hashes to 0.
        retValue = getFPDispInstance(cmbItem.Content).GetHashCode();
      }

      return retValue;
    }

    /// <summary>
    /// Get field pair display 
    /// </summary>
    /// <param name="param">Parameter</param>
    /// <returns>Value</returns>
    private string getFPDispInstance(Telnelin.Parameter.IParameter param)
    {
      // A null parameter gives an empty string, so all items with null content compare equal to
      // each other.
      if (param != null)
        return param.ID.Path.GetInstanceDisplay(m_parameterAccessProfile.ParameterFR);
      else
        return string.Empty;
    }
  }
}
