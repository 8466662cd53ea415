namespace Alrotra.MC6040
{
  using Alrotra.MC6040.Properties;
  using System;
  using System.Globalization;

  /// <summary>
  /// Provides additional functions for parsing and converting.
  /// </summary>
  public static class MC6040DataTool
  {
    /// <summary>
    /// Maps an event type to a readable string.
    /// </summary>
    /// <param name="type">The event type.</param>
    /// <param name="cultureInfo">Culture information used for localization of messages.</param>
    /// <returns>Returns a readable event type.</returns>
    public static string MapTypeToString(byte type, CultureInfo cultureInfo)
    {
      // The repeat bit (0x80) is checked before the type bits, so a repeat entry never maps to X,
      // U, E or F.
      if (EventHelper.IsReapeatEvent(type))
        return "_R";

      // The low two bits select the class: 0 gives X, 1 U, 2 E, 3 F. Example: type 0x06 has low
      // bits 10 and maps to "E".
      if ((type & 0x03) == 0x00)
        return "X";

      else if ((type & 0x03) == 0x01)
        return "U";

      else if ((type & 0x03) == 0x02)
        return "E";

      else if ((type & 0x03) == 0x03)
        return "F";

      return Resources.ResourceManager.GetString("Txt_Unknown", cultureInfo);
    }

    /// <summary>
    /// Maps an operation mode to a readable string.
    /// </summary>
    /// <param name="modeSlave">The mode slave flag.</param>
    /// <param name="modeMaster">The mode master flag.</param>
    /// <param name="cultureInfo">Culture information used for localization of messages.</param>
    /// <returns>Returns a readable event type.</returns>
    public static string MapModeToString(byte modeSlave, byte modeMaster, CultureInfo cultureInfo)
    {
      var output = String.Empty;

      // Master and slave settings must match; otherwise only a warning text is returned.
      if (modeSlave != modeMaster)
        return Resources.ResourceManager.GetString("Txt_OddConfiguration", cultureInfo);

      // Bits 6 and 7 hold the muting timeout and are decoded separately in GetMutingTimeout.
      var mode = (byte)(0x3F & modeSlave); //only first 6 bits are valid
      var translate = true;
      
      //No DIP-Switch was pressed since last power up
      if (mode == 0x3F)
      {
        // When all six bits are set, the settings of 0x0C are shown instead: SW3 and SW4 on, the
        // others off, without switch labels.
        mode = 0x0C; 
        translate = false;
      }
      
      var value = (mode & 0x01) == 0x01; //Bit0
      if (translate)
      {
        var condition = value ? "On" : "Off";
        output += String.Format("SW1 - {0}:\t", condition);
      }
      output += value ? Resources.ResourceManager.GetString("Txt_4SensorMuting", cultureInfo) : Resources.ResourceManager.GetString("Txt_2SensorMuting", cultureInfo);
      output += "\r\n";

      value = (mode & 0x02) == 0x02; //Bit1
      if (translate)
      {
        var condition = value ? "On" : "Off";
        output += String.Format("SW2 - {0}:\t", condition);
      }
      output += value ? Resources.ResourceManager.GetString("Txt_SeqMuting", cultureInfo) : Resources.ResourceManager.GetString("Txt_TimedMuting", cultureInfo);
      output += "\r\n";

      value = (mode & 0x04) == 0x04; //Bit2
      if (translate)
      {
        var condition = value ? "On" : "Off";
        output += String.Format("SW3 - {0}:\t", condition);
      }
      output += value ? Resources.ResourceManager.GetString("Txt_WithMutingEnable", cultureInfo) : Resources.ResourceManager.GetString("Txt_WithoutMutingEnable", cultureInfo);
      output += "\r\n";

      value = (mode & 0x08) == 0x08; //Bit3
      if (translate)
      {
        var condition = value ? "On" : "Off";
        output += String.Format("SW4 - {0}:\t", condition);
      }
      output += value ? Resources.ResourceManager.GetString("Txt_ManualRestart", cultureInfo) : Resources.ResourceManager.GetString("Txt_AutoRestart", cultureInfo);
      output += "\r\n";

      value = (mode & 0x10) == 0x10; //Bit4
      if (translate)
      {
        var condition = value ? "On" : "Off";
        output += String.Format("SW5 - {0}:\t", condition);
      }
      output += value ? Resources.ResourceManager.GetString("Txt_AltS1", cultureInfo) : Resources.ResourceManager.GetString("Txt_S1Local", cultureInfo);
      output += "\r\n";

      value = (mode & 0x20) == 0x20; //Bit5
      if (translate)
      {
        var condition = value ? "On" : "Off";
        output += String.Format("SW6 - {0}:\t", condition);
      }
      output += value ? Resources.ResourceManager.GetString("Txt_ExternRestart", cultureInfo) : Resources.ResourceManager.GetString("Txt_LocalRestart", cultureInfo);
      output += "\r\n";

      if (translate)
      {
        // The SW7/8 labels are read from the unmasked modeSlave value.
        var sw7On = (modeSlave & 0x40) == 0x40;//Bit6
        var sw8On = (modeSlave & 0x80) == 0x80;//Bit7
        var condition1 = sw7On ? "On" : "Off";
        var condition2 = sw8On ? "On" : "Off";
        output += String.Format("SW7/8 - {0}/{1}:\t", condition1, condition2);
      }

      // GetMutingTimeout receives the full byte because it needs bits 6 and 7.
      output += String.Format("{0}\r\n", GetMutingTimeout(modeSlave, cultureInfo));

      return output;
    }
    /// <summary>
    /// Parses an operating mode.
    /// </summary>
    /// <param name="opMode">Change signal.</param>
    /// <returns>Returns a string representing the current operating mode..</returns>
    public static string TranslateOpMode(int opMode)
    {
      // Values of 255 and above are shown as "?".
      if (opMode >= 255)
        return "?";
      
      return opMode.ToString();
    }


    /// <summary>
    /// Calcs the time for a muting timer by given track value.
    /// </summary>
    /// <param name="time">The time.</param>
    /// <returns></returns>
    public static uint TranslateMutingTimer(uint time)
    {
      // Scales the raw value to a time. Example: 17664377 gives 360000. The product is computed in
      // double, so large raw values do not overflow uint before the division.
      return (uint)Math.Round(time * 360000d / 1.7664377e+07);
    }

    /// <summary>
    /// Calcs the voltage.
    /// </summary>
    /// <param name="rawVoltage">The raw voltage.</param>
    /// <returns></returns>
    public static double RecalculateVoltage(uint rawVoltage)
    {
      // Example: a raw value of 24000 gives about 25.12 V.
      return rawVoltage * 0.0010468;
    }

    /// <summary>
    /// Calcs the temperature.
    /// </summary>
    /// <param name="rawTemperature">The raw temperature.</param>
    /// <returns></returns>
    public static double RecalculateTemperature(uint rawTemperature)
    {
      // Example: raw 32768 gives 2.65 V, an NTC resistance of 620 ohms and, after the log formula,
      // about 36.2 °C.
      var temperature = (double)rawTemperature;

      temperature = (temperature / 65536d * 5.3); //Wert in Volt
      temperature = temperature * 620d / (5.3 - temperature); //Widerstandswert des NTC

      temperature = 1192640d / (4000d + Math.Log(temperature / 1000d) * 298.16) - 273d;

      return temperature;
    }

    /// <summary>
    /// Gets the message by safe code.
    /// </summary>
    /// <param name="code">The code.</param>
    /// <param name="cultureInfo">Culture information used for localization of messages.</param>
    /// <returns></returns>
    public static string GetMessageBySafeCode(string code, CultureInfo cultureInfo)
    {
      // Spaces are removed, so "E 12" finds the same entry as "E12".
      code = code.Replace(" ", "");
      return GetMessageByCode(code, cultureInfo);
    }


    /// <summary>
    /// Gets the message by code.
    /// </summary>
    /// <param name="code">The code.</param>
    /// <param name="cultureInfo">Culture information used for localization of messages.</param>
    /// <returns></returns>
    public static string GetMessageByCode(string code, CultureInfo cultureInfo)
    {
      // Returns null when no Msg_ entry exists for the code; callers supply the fallback.
      return Messages.ResourceManager.GetString("Msg_" + code, cultureInfo);
    }

    /// <summary>
    /// Maps the event for a error type.
    /// </summary>
    /// <param name="event">The event.</param>
    /// <param name="cultureInfo">Culture information used for localization of messages.</param>
    /// <returns></returns>
    public static EventDescription GetDecriptionForType(Event @event, CultureInfo cultureInfo)
    {
      // A repeat entry gets a generic text with Num inserted into it and no specific solution.
      if (EventHelper.IsReapeatEvent(@event.Type))
        return new EventDescription(String.Format(Resources.ResourceManager.GetString("Txt_EventRepeated", cultureInfo), @event.Num));

      // Example: type 0x02 with Num 7 gives code "E7", looked up as Msg_E7 and Fix_E7. A missing
      // text falls back to the code itself, a missing fix to "-".
      var errorCode = MapTypeToString(@event.Type, cultureInfo) + @event.Num.ToString();
      return new EventDescription(GetMessageByCode(errorCode, cultureInfo) ?? errorCode, Messages.ResourceManager.GetString("Fix_" + errorCode, cultureInfo) ?? "-");
    }


    private static string GetMutingTimeout(byte mode, CultureInfo cultureInfo)
    {
      var value = "100h"; //Bit6 7

      // Bits 6 and 7 select the timeout: 00 gives 20s, 01 10m, 10 2m, 11 100h.
      if ((mode & 0xC0) == 0x0) //0xC0 = 11000000b
        value = "20s";
      else if ((mode & 0xC0) == 0x40)
        value = "10m";
      else if ((mode & 0xC0) == 0x80)
        value = "2m";

      //No Dip-Switch was pressed since power up
      if ((mode & 0x3F) == 0x3F)
        value = "20s";

      return String.Format(Resources.ResourceManager.GetString("Txt_MutingTimeout", cultureInfo), value);
    }
  }
}
