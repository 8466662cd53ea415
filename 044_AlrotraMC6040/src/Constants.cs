namespace Alrotra.MC6040
{
  /// <summary>
  /// Defines various constants for MC6040.
  /// </summary>
  public class Constants
  {
    /// <summary>
    /// Root path of device.
    /// </summary>
    public static string Root = "Root:1[1]";

    /// <summary>
    /// The device ID.
    /// </summary>
    public static string ParamDevID = Root + ".DeviceID";

    /// <summary>
    /// The device variant.
    /// </summary>
    public static string ParamDevVariant = Root + ".DeviceVariant";

    /// <summary>
    /// The software version.
    /// </summary>
    public static string ParamSwVersion = Root + ".SoftwareVersion";

    /// <summary>
    /// The ROM CRC.
    /// </summary>
    public static string ParamRomCrc = Root + ".RomCRC";

    /// <summary>
    /// The FLASH CRC.
    /// </summary>
    public static string ParamFlashCrc = Root + ".FlashCRC";

    /// <summary>
    /// The master dip switches.
    /// </summary>
    public static string ParamDipSwMaster = Root + ".DipSwMaster";

    /// <summary>
    /// The slave dip switches.
    /// </summary>
    public static string ParamDipSwSlave = Root + ".DipSwSlave";

    /// <summary>
    /// The OSSD flag.
    /// </summary>
    public static string ParamOssd = Root + ".OSSD";

    /// <summary>
    /// The WA flag.
    /// </summary>
    public static string ParamWa = Root + ".WA";

    /// <summary>
    /// The display.
    /// </summary>
    public static string ParamDisplay = Root + ".Display";

    /// <summary>
    /// The error flag.
    /// </summary>
    public static string ParamError = Root + ".Error";

    /// <summary>
    /// The BWS OSSD flag.
    /// </summary>
    public static string ParamBwsOssd = Root + ".BWS_OSSD";

    /// <summary>
    /// The sensor 1 flag.
    /// </summary>
    public static string ParamSensor1 = Root + ".Sensor1";

    /// <summary>
    /// The muting enable flag.
    /// </summary>
    public static string ParamMutingEnable = Root + ".MEN_TO";

    /// <summary>
    /// The reset flag.
    /// </summary>
    public static string ParamReset = Root + ".Reset";

    /// <summary>
    /// The ready for reset flag.
    /// </summary>
    public static string ParamReadyForReset = Root + ".ReadyForReset";

    /// <summary>
    /// The muting flag.
    /// </summary>
    public static string ParamMuting = Root + ".Muting";

    /// <summary>
    /// The MS2 flag.
    /// </summary>
    public static string ParamMS2 = Root + ".MS2";


    /// <summary>
    /// The MS1 flag.
    /// </summary>
    public static string ParamMS1 = Root + ".MS1";


    /// <summary>
    /// The MS4 flag.
    /// </summary>
    public static string ParamMS4 = Root + ".MS4";

    /// <summary>
    /// The MS3 flag.
    /// </summary>
    public static string ParamMS3 = Root + ".MS3";

    /// <summary>
    /// The operating mode.
    /// </summary>
    public static string ParamOpMode = Root + ".OpMode";

    /// <summary>
    /// The operating hours.
    /// </summary>
    public static string ParamOpHours = Root + ".OperatingHours";

    /// <summary>
    /// The supply voltage.
    /// </summary>
    public static string ParamVoltage = Root + ".Voltage";

    /// <summary>
    /// The device temperature.
    /// </summary>
    public static string ParamTemperature = Root + ".Temperature";

    /// <summary>
    /// The muting timer.
    /// </summary>
    public static string ParamMutTimer = Root + ".MutingTimer";

    /// <summary>
    /// The absolute muting timer.
    /// </summary>
    public static string ParamMutTimerAbs = Root + ".MutingTimerAbs";

    /// <summary>
    /// The DIA block ID for the OSSD block.
    /// </summary>
    public static int DIA_BLOCK_ID_OSSD = 0x0B;

    /// <summary>
    /// The DIA block ID for the I/O block.
    /// </summary>
    public static int DIA_BLOCK_ID_IO = 0x0C;

    /// <summary>
    /// The DIA block ID for the display block.
    /// </summary>
    public static int DIA_BLOCK_ID_DISPLAY = 0x0E;

    /// <summary>
    /// The DIA block ID for the ROM CRC block.
    /// </summary>
    public static int DIA_BLOCK_ID_ROMCRC = 0x0F;

    /// <summary>
    /// The DIA block ID for the operation hours block.
    /// </summary>
    public static int DIA_BLOCK_ID_HOUR = 0x14;

    /// <summary>
    /// The DIA block ID for the operation mode block.
    /// </summary>
    public static int DIA_BLOCK_ID_OPMODE = 0x15;

    /// <summary>
    /// The DIA block ID for the error codes block.
    /// </summary>
    public static int DIA_BLOCK_ID_ERROR = 0x16;

    /// <summary>
    /// The DIA block ID for the event list block.
    /// </summary>
    public static int DIA_BLOCK_ID_EVENT = 0x17;

    /// <summary>
    /// The DIA block ID for the device info block.
    /// </summary>
    public static int DIA_BLOCK_ID_DEVICEINFO = 0x18;

    /// <summary>
    /// The DIA block ID for the LED block.
    /// </summary>
    public static int DIA_BLOCK_ID_LED = 0x19;

    /// <summary>
    /// The DIA block ID for the version block.
    /// </summary>
    public static int DIA_BLOCK_ID_VERSION = 0x1A;

    /// <summary>
    /// The DIA block ID for the device id block.
    /// </summary>
    public static int DIA_BLOCK_ID_DEV_ID = 0x1B;

    /// <summary>
    /// The DIA block ID for the operation mode block.
    /// </summary>
    public static int DIA_BLOCK_ID_OP_MODE = 0x1C;

    /// <summary>
    /// The DIA block ID for the debug block.
    /// </summary>
    public static int DIA_BLOCK_ID_DEBUG_INFO = 0x1D;

    /// <summary>
    /// The DIA block ID for the reserved block.
    /// </summary>
    public static int DIA_BLOCK_ID_RESERVED = 0x21;

    /// <summary>
    /// The DIA block ID for the system voltage block.
    /// </summary>
    public static int DIA_BLOCK_ID_VOLT = 0x22;

    /// <summary>
    /// The DIA block ID for the module temperature block.
    /// </summary>
    public static int DIA_BLOCK_ID_TEMP = 0x23;

    /// <summary>
    /// The DIA block ID for the muting timer block.
    /// </summary>
    public static int DIA_BLOCK_ID_MUTING_TIMER = 0x25;

    /// <summary>
    /// The DIA block ID for the dip switch block.
    /// </summary>
    public static int DIA_BLOCK_ID_DIP_SWITCHES = 0x2E;


  }
}
