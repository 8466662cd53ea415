using System;
using System.Globalization;
using System.Security.Principal;
using System.Xml.Serialization;

namespace Telnelin.RS6045.Telegrams
{
  /// <summary>
  /// GWTele connect data 
  /// </summary>
  [XmlRoot("ConnDat")]
  public class GWTeleConnectData
  {
     /// <summary>
    /// Initializes a new instance of the <see cref="GWTeleConnectData"/> class.
    /// </summary>
    public GWTeleConnectData()
    {
      // User is left null here; only Initialize fills both User and PC.
      PC = string.Empty;
    }

    /// <summary>
    /// For XML Serialization.
    /// Time, date in ticks
    /// </summary>
    [XmlElement("Ti", DataType="long")]
     public long InternalTime = 0;

    /// <summary>
    /// For machine readable xml.
    /// </summary>
    [XmlIgnore]
     public DateTime Time
     {
       // Ticks here come from DateTime.Now, local time with no offset, so the displayed time is
       // only meaningful in the sender's time zone.
       get { return new DateTime(InternalTime); }
     }

    /// <summary>
    /// For XML Serialization.
    /// User (Win Login)
    /// </summary>
    [XmlElement("Us", DataType="string")]
     public string User;

    /// <summary>
    /// For XML Serialization.
    /// PC
    /// </summary>
    [XmlElement("Pc", DataType="string")]
     public string PC;

    /// <summary>
    /// Initializes this instance.
    /// </summary>
     public void Initialize()
    {
      // The three values are taken at call time, so each call records a new moment.
      InternalTime = DateTime.Now.Ticks;
      User = WindowsIdentity.GetCurrent().Name;
      PC = System.Environment.MachineName;
    }

    /// <summary>
    /// Gets the summary.
    /// </summary>
    /// <returns></returns>
    public string GetSummary()
    {
      // The {2:g} format uses the UI culture, so the same data can give different text on
      // different machines.
      return GetSummary(CultureInfo.CurrentUICulture);
    }

    /// <summary>
    /// Gets the summary.
    /// </summary>
    /// <param name="formatProvider">The format provider.</param>
    /// <returns></returns>
    public string GetSummary(IFormatProvider formatProvider)
    {
      // Example output: "User: DOM\\op, Station: PC01, Connect Time: " followed by the short date
      // and short time.
      return string.Format(
           formatProvider,
        @"User: {0}, Station: {1}, Connect Time: {2:g}",
        User, PC, Time);
    }

    /// <summary>
    /// Determines whether this instance is initialized.
    /// </summary>
    /// <returns>
    ///   <c>true</c> if this instance is initialized; otherwise, <c>false</c>.
    /// </returns>
    public bool IsInitialized()
    {
      // All three fields must be set; data that deserialized without Us or Pc still counts as not
      // initialized.
      return (
        (InternalTime != 0) && 
        (!string.IsNullOrEmpty(User)) && 
        (!string.IsNullOrEmpty(PC))
        );
    }
  }
}
