using System;
using Telnelin.DriverInterface;
using Alrotra.StdProtocol.BusInformation;
using System.Linq;

namespace Telnelin.DeviceDiscovery
{
  /// <summary>
  /// Utilities for sub device representation conversion.
  /// </summary>
  public class SubDeviceUtil
  {
    /// <summary>
    /// Convert sub devices XML description to driver interface representation.
    /// </summary>
    /// <param name="subDevicesXml">Sub device description</param>
    /// <returns>Driver interface representation</returns>
    public static SubDeviceType[] Convert(SubDeviceXml[] subDevicesXml)
    {
      if (subDevicesXml == null)
      {
        return null;
      }
      // A null array gives null, an empty array gives an empty array; element order is kept.
      return subDevicesXml.Select(
        (subDeviceXml) =>
          {
            SubDeviceType subDeviceType = new SubDeviceType();
            subDeviceType.DevFamiliy = subDeviceXml.DeviceFamily;
            subDeviceType.OemId = subDeviceXml.OemId;
            subDeviceType.DevType = subDeviceXml.DeviceType;
            // Identification entries are copied into the new object's own Entries dictionary.
            ConvertIdentify(subDeviceXml.Entries, subDeviceType.Entries);
            return subDeviceType;
          }).ToArray();
    }

    /// <summary>
    /// Converts the Entry[] to the dictionary for driver interface
    /// </summary>
    /// <param name="source">Source of the conversion</param>
    /// <param name="target">Target of the conversion</param>
    private static void ConvertIdentify(Entry[] source, System.Collections.Generic.Dictionary<string, string> target)
    {
      if (source == null)
      {
        return;
      }
      if (target == null)
      {
        target = new System.Collections.Generic.Dictionary<string, string>(source.Count());
      }
      foreach (Entry entry in source)
      {
        // A duplicate Id, or a null Id, makes Dictionary.Add throw and aborts the whole
        // conversion.
        target.Add(entry.Id, entry.Value);
      }
    }
  }
}
