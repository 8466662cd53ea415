/*
 * Holds the settings and working memory for one firmware reload run: memory addresses, erase mask,
 * baud rate, file and port names, the serial link, a status callback, and a fixed byte buffer with
 * an index into it. The default constructor fills in hard-coded values and leaves the serial link
 * null. The other constructor copies every setting from a DeviceDataDefinition and wraps a copy of
 * the given SerialConfig in a new SerialFrame. In both constructors, each control block stop
 * address is derived once as start plus ControlBlockSize. The application and boot loader start
 * and stop addresses stay zero until set.
 */
using System;

namespace Alrotra.CR100.FirmwareReload
{
    /// <summary>	Reload data set. </summary>
    public class CR100ReloadDataSet
    {
        /// <summary> Dynamic buffer size. </summary>
        public const UInt32 DynamicBufferSize = 524288;
        /// <summary> Control block size. </summary>
        public const UInt32 ControlBlockSize = 0x80;

        /// <summary>
        /// Defaults that need no device definition; afterwards SerialDevice and StatusCallback are
        /// null, so both must be assigned through their properties before any call is made on them.
        /// </summary>
        public CR100ReloadDataSet()
        {
            fillCharacter = 0xff;
            deviceState = EReloadMode.USER_BOOT;
            reloadDeviceState = EReloadDeviceState.INIT;
            eraseBitField = 0x0FFE;
            dynamicBufferIndex = 0;
            applicationReloadBaudrate = 115200;
            applicationControlBlockStartAddress = 0x00F80000;
            // 0x00F80000 + 0x80 gives 0x00F80080; the boot loader block below likewise ends at
            // 0x00FF0080.
            applicationControlBlockStopAddress = applicationControlBlockStartAddress + ControlBlockSize;

            bootLoaderControlBlockStartAddress = 0x00FF0000;
            bootLoaderControlBlockStopAddress = bootLoaderControlBlockStartAddress + ControlBlockSize;
            comName = "COM1";
            applicationFileName = "bcl8.mot";
            serialDevice = null;
            statusCallback = null;
            dynamicBuffer = new byte[DynamicBufferSize];
        }

        /// <summary>
        /// Both tmpSerial and tmpDeviceData are dereferenced, so a null for either throws
        /// NullReferenceException. The strings and the callback are copied as references from
        /// tmpDeviceData. The serial settings are copied into a new SerialConfig by SerialFrame, so
        /// later changes to tmpSerial do not reach this data set.
        /// </summary>
        public CR100ReloadDataSet(EDeviceType deviceType, SerialConfig tmpSerial, DeviceDataDefinition tmpDeviceData)
        {
            fillCharacter = tmpDeviceData.FillCharacter;
            deviceState = tmpDeviceData.DeviceState;
            reloadDeviceState = tmpDeviceData.ReloadDeviceState;
            eraseBitField = tmpDeviceData.EraseBitField;
            dynamicBufferIndex = 0;
            applicationReloadBaudrate = tmpDeviceData.ApplicationReloadBaudrate;
            applicationControlBlockStartAddress = tmpDeviceData.ApplicationControlBlockStartAddress;
            // Only the start comes from the definition; the stop is recomputed here rather than
            // read from it.
            applicationControlBlockStopAddress = applicationControlBlockStartAddress + ControlBlockSize;

            bootLoaderControlBlockStartAddress = tmpDeviceData.BootControlBlockStartAddress;
            bootLoaderControlBlockStopAddress = bootLoaderControlBlockStartAddress + ControlBlockSize;
            comName = tmpDeviceData.ComName;
            applicationFileName = tmpDeviceData.ApplicationFileName;
            this.serialDevice = new SerialFrame(tmpSerial);
            statusCallback = tmpDeviceData.StatusCallback;
            dynamicBuffer = new byte[DynamicBufferSize];
        }

        /// <summary> Gets or sets the state of the device. </summary>
        /// <value> The device state. </value>
        public EReloadMode DeviceState
        {
            get { return deviceState; }
            set { deviceState = value; }
        }

        /// <summary> Gets or sets the firmware reload device state. </summary>
        /// <value> The firmware reload device state. </value>
        public EReloadDeviceState ReloadDeviceState
        {
            get { return reloadDeviceState; }
            set { reloadDeviceState = value; }
        }

        /// <summary> Gets or sets the serial device. </summary>
        /// <value> The serial device. </value>
        public SerialFrame SerialDevice
        {
            get { return serialDevice; }
            set { serialDevice = value; }
        }

        /// <summary> Gets or sets the fill character. </summary>
        /// <value> The fill character. </value>
        public byte FillCharacter
        {
            get { return fillCharacter; }
            set { fillCharacter = value; }
        }

        /// <summary> Gets or sets the erase bit field. </summary>
        /// <value> The erase bit field. </value>
        public UInt32 EraseBitField
        {
            get { return eraseBitField; }
            set { eraseBitField = value; }
        }

        /// <summary> Gets or sets the dynamic index count. </summary>
        /// <value> The dynamic index count. </value>
        public Int32 DynamicBufferIndex
        {
            // Nothing ties this index to the length of DynamicBuffer; both constructors start it
            // at 0.
            get { return dynamicBufferIndex; }
            set { dynamicBufferIndex = value; }
        }

        public UInt32 ApplicationReloadBaudrate
        {
            get { return applicationReloadBaudrate; }
            set { applicationReloadBaudrate = value; }
        }

        public UInt32 ApplicationControlBlockStartAddress
        {
            get { return applicationControlBlockStartAddress; }
            // Setting the start does not move ApplicationControlBlockStopAddress, because the stop
            // is derived only in the constructors, so both must be set together to keep a 0x80
            // span.
            set { applicationControlBlockStartAddress = value; }
        }

        public UInt32 ApplicationControlBlockStopAddress
        {
            get { return applicationControlBlockStopAddress; }
            set { applicationControlBlockStopAddress = value; }
        }

        public UInt32 ApplicationStartAddress
        {
            // No constructor assigns this, so it reads 0 until set; the same holds for
            // ApplicationStopAddress, BootLoaderStartAddress and BootLoaderStopAddress.
            get { return applicationStartAddress; }
            set { applicationStartAddress = value; }
        }

        public UInt32 ApplicationStopAddress
        {
            get { return applicationStopAddress; }
            set { applicationStopAddress = value; }
        }

        public UInt32 BootLoaderControlBlockStartAddress
        {
            get { return bootLoaderControlBlockStartAddress; }
            set { bootLoaderControlBlockStartAddress = value; }
        }

        public UInt32 BootLoaderControlBlockStopAddress
        {
            get { return bootLoaderControlBlockStopAddress; }
            set { bootLoaderControlBlockStopAddress = value; }
        }

        public UInt32 BootLoaderStartAddress
        {
            get { return bootLoaderStartAddress; }
            set { bootLoaderStartAddress = value; }
        }

        public UInt32 BootLoaderStopAddress
        {
            get { return bootLoaderStopAddress; }
            set { bootLoaderStopAddress = value; }
        }

        public String ComName
        {
            get { return comName; }
            set { comName = value; }
        }

        public String ApplicationFileName
        {
            get { return applicationFileName; }
            set { applicationFileName = value; }
        }


        /// <summary> Gets or sets the status callback. </summary>
        /// <value> The status callback. </value>
        public StatusCallbackDelagate StatusCallback
        {
            get { return statusCallback; }
            set { statusCallback = value; }
        }

        /// <summary> Gets or sets the dynamic buffer. </summary>
        /// <value> The dynamic buffer. </value>
        public byte[] DynamicBuffer
        {
            get { return dynamicBuffer; }
            // Assigning a new array replaces the buffer made by the constructor, after which its
            // length need not equal DynamicBufferSize.
            set { dynamicBuffer = value; }
        }

        private EReloadMode deviceState;
        private EReloadDeviceState reloadDeviceState;
        private SerialFrame serialDevice;
        private byte fillCharacter;
        private UInt32 eraseBitField;
        private Int32 dynamicBufferIndex;
        private UInt32 applicationReloadBaudrate;
        private UInt32 applicationControlBlockStartAddress;
        private UInt32 applicationControlBlockStopAddress;
        private UInt32 applicationStartAddress;
        private UInt32 applicationStopAddress;
        private UInt32 bootLoaderControlBlockStartAddress;
        private UInt32 bootLoaderControlBlockStopAddress;
        private UInt32 bootLoaderStartAddress;
        private UInt32 bootLoaderStopAddress;
        private string comName;
        private string applicationFileName;
        private StatusCallbackDelagate statusCallback;

        private byte[] dynamicBuffer;
    }
}
