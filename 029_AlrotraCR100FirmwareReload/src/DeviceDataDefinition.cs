using System;

namespace Alrotra.CR100.FirmwareReload
{
    /// <summary>	Device data definition. </summary>
    public class DeviceDataDefinition
    {
        /// <summary>
        /// Defaults match those of CR100ReloadDataSet, except ComName, which here uses the Win32
        /// device path form "\\.\COM1" rather than "COM1".
        /// </summary>
        public DeviceDataDefinition()
        {
            fillCharacter = 0xff;
            deviceState = EReloadMode.USER_BOOT;
            reloadDeviceState = EReloadDeviceState.INIT;
            eraseBitField = 0x0FFE;
            applicationReloadBaudrate = 115200;
            applicationControlBlockStartAddress = 0x00F80000;
            bootControlBlockStartAddress = 0x00FF0000;
            // All boot loader part addresses default to zero and their file names to empty, so a
            // default definition names no boot loader parts.
            bootLoaderInfoStartAddress = 0x0;
            bootLoaderReadStartAddress = 0x0;
            bootLoaderWriteStartAddress = 0x0;
            bootLoaderEraseStartAddress = 0x0;
            bootLoaderConfigStartAddress = 0x0;
            bootLoaderKernelStartAddress = 0x0;
            comName = @"\\.\COM1";
            applicationFileName = "bcl8.mot";
            bootLoaderInfoFileName = String.Empty;
            bootLoaderReadFileName = String.Empty;
            bootLoaderWriteFileName = String.Empty;
            bootLoaderEraseFileName = String.Empty;
            bootLoaderConfigFileName = String.Empty;
            bootLoaderKernelFileName = String.Empty;
            // The callback defaults to null; CR100ReloadDataSet copies it as is, so consumers must
            // allow for a null callback.
            satusCallback = null;
        }

        /// <summary>	Parameter constructor. </summary>
        /// <param name="fillChar">                 The fill character. </param>
        /// <param name="state">                    The state. </param>
        /// <param name="reloadState">              State of the reload. </param>
        /// <param name="eraseBits">                The erase bits. </param>
        /// <param name="appBaudRate">              The application baud rate. </param>
        /// <param name="appStartAddr">             The application start address. </param>
        /// <param name="bootStartAddr">            The boot start address. </param>
        /// <param name="loaderInfoStartAddr">      The loader information start address. </param>
        /// <param name="loaderReadStartAddr">      The loader read start address. </param>
        /// <param name="loaderWriteStartAddr">     The loader write start address. </param>
        /// <param name="loaderEraseStartAddr">     The loader erase start address. </param>
        /// <param name="loaderConfigStartAddr">    The loader configuration start address. </param>
        /// <param name="loaderKernelStartAddr">    The loader kernel start address. </param>
        /// <param name="comName">                  Name of the com. </param>
        /// <param name="appFileName">              Filename of the application file. </param>
        /// <param name="loaderInfoFile">           The loader information file. </param>
        /// <param name="loaderReadFile">           The loader read file. </param>
        /// <param name="loaderWriteFile">          The loader write file. </param>
        /// <param name="loaderEraseFile">          The loader erase file. </param>
        /// <param name="loaderConfigFile">         The loader configuration file. </param>
        /// <param name="loaderKernelFile">         The loader kernel file. </param>
        /// <param name="callback">                 The callback. </param>
        public DeviceDataDefinition(byte fillChar, EReloadMode state, EReloadDeviceState reloadState,
            UInt32 eraseBits, UInt32 appBaudRate, UInt32 appStartAddr,
            UInt32 bootStartAddr, UInt32 loaderInfoStartAddr, UInt32 loaderReadStartAddr,
            UInt32 loaderWriteStartAddr, UInt32 loaderEraseStartAddr, UInt32 loaderConfigStartAddr,
            UInt32 loaderKernelStartAddr, String comName, String appFileName,
            String loaderInfoFile, String loaderReadFile, String loaderWriteFile,
            String loaderEraseFile, String loaderConfigFile, String loaderKernelFile,
            StatusCallbackDelagate callback)
        {
            fillCharacter = fillChar;
            deviceState = state;
            reloadDeviceState = reloadState;
            eraseBitField = eraseBits;
            applicationReloadBaudrate = appBaudRate;
            // The appStartAddr argument feeds the application control block start, not the
            // application code start.
            applicationControlBlockStartAddress = appStartAddr;
            // The bootStartAddr argument feeds the boot control block start.
            bootControlBlockStartAddress = bootStartAddr;
            bootLoaderInfoStartAddress = loaderInfoStartAddr;
            bootLoaderReadStartAddress = loaderReadStartAddr;
            bootLoaderWriteStartAddress = loaderWriteStartAddr;
            bootLoaderEraseStartAddress = loaderEraseStartAddr;
            bootLoaderConfigStartAddress = loaderConfigStartAddr;
            bootLoaderKernelStartAddress = loaderKernelStartAddr;
            this.comName = comName;
            applicationFileName = appFileName;
            bootLoaderInfoFileName = loaderInfoFile;
            bootLoaderReadFileName = loaderReadFile;
            bootLoaderWriteFileName = loaderWriteFile;
            bootLoaderEraseFileName = loaderEraseFile;
            bootLoaderConfigFileName = loaderConfigFile;
            bootLoaderKernelFileName = loaderKernelFile;
            satusCallback = callback;
        }

        /// <summary> Gets or sets the fill character. </summary>
        /// <value> The fill character. </value>
        public byte FillCharacter
        {
            get { return fillCharacter; }
            set { fillCharacter = value; }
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

        /// <summary> The erase bit field. </summary>
        public UInt32 EraseBitField
        {
            get { return eraseBitField; }
            set { eraseBitField = value; }
        }

        /// <summary> The application reload baudrate. </summary>
        public UInt32 ApplicationReloadBaudrate
        {
            get { return applicationReloadBaudrate; }
            set { applicationReloadBaudrate = value; }
        }

        /// <summary> The application control block start address. </summary>
        public UInt32 ApplicationControlBlockStartAddress
        {
            get { return applicationControlBlockStartAddress; }
            set { applicationControlBlockStartAddress = value; }
        }

        /// <summary> The boot control block start address. </summary>
        public UInt32 BootControlBlockStartAddress
        {
            get { return bootControlBlockStartAddress; }
            set { bootControlBlockStartAddress = value; }
        }

        /// <summary> The boot loader information start address. </summary>
        public UInt32 BootLoaderInfoStartAddress
        {
            get { return bootLoaderInfoStartAddress; }
            set { bootLoaderInfoStartAddress = value; }
        }

        /// <summary> The boot loader read start address. </summary>
        public UInt32 BootLoaderReadStartAddress
        {
            get { return bootLoaderReadStartAddress; }
            set { bootLoaderReadStartAddress = value; }
        }

        /// <summary> The boot loader write start address. </summary>
        public UInt32 BootLoaderWriteStartAddress
        {
            get { return bootLoaderWriteStartAddress; }
            set { bootLoaderWriteStartAddress = value; }
        }

        /// <summary> The boot loader erase start address. </summary>
        public UInt32 BootLoaderEraseStartAddress
        {
            get { return bootLoaderEraseStartAddress; }
            set { bootLoaderEraseStartAddress = value; }
        }

        /// <summary> The boot loader configuration start address. </summary>
        public UInt32 BootLoaderConfigStartAddress
        {
            get { return bootLoaderConfigStartAddress; }
            set { bootLoaderConfigStartAddress = value; }
        }

        /// <summary> The boot loader kernel start address. </summary>
        public UInt32 BootLoaderKernelStartAddress
        {
            get { return bootLoaderKernelStartAddress; }
            set { bootLoaderKernelStartAddress = value; }
        }

        /// <summary> Name of the com. </summary>
        public string ComName
        {
            get { return comName; }
            set { comName = value; }
        }

        /// <summary> Filename of the application file. </summary>
        public string ApplicationFileName
        {
            get { return applicationFileName; }
            set { applicationFileName = value; }
        }

        /// <summary> Information describing the boot loader. </summary>
        public string BootLoaderInfoFileName
        {
            get { return bootLoaderInfoFileName; }
            set { bootLoaderInfoFileName = value; }
        }

        /// <summary> The boot loader read file. </summary>
        public string BootLoaderReadFileName
        {
            get { return bootLoaderReadFileName; }
            set { bootLoaderReadFileName = value; }
        }

        /// <summary> The boot loader write file. </summary>
        public string BootLoaderWriteFileName
        {
            get { return bootLoaderWriteFileName; }
            set { bootLoaderWriteFileName = value; }
        }

        /// <summary> The boot loader erase file. </summary>
        public string BootLoaderEraseFileName
        {
            get { return bootLoaderEraseFileName; }
            set { bootLoaderEraseFileName = value; }
        }

        /// <summary> The boot loader configuration file. </summary>
        public string BootLoaderConfigFileName
        {
            get { return bootLoaderConfigFileName; }
            set { bootLoaderConfigFileName = value; }
        }

        /// <summary> The boot loader kernel file. </summary>
        public string BootLoaderKernelFileName
        {
            get { return bootLoaderKernelFileName; }
            set { bootLoaderKernelFileName = value; }
        }

        /// <summary> Gets or sets the satus callback. </summary>
        public StatusCallbackDelagate StatusCallback
        {
            get { return satusCallback; }
            set { satusCallback = value; }
        }


        private byte fillCharacter;
        private EReloadMode deviceState;
        private EReloadDeviceState reloadDeviceState;
        private UInt32 eraseBitField;
        private UInt32 applicationReloadBaudrate;
        private UInt32 applicationControlBlockStartAddress;
        private UInt32 bootControlBlockStartAddress;
        private UInt32 bootLoaderInfoStartAddress;
        private UInt32 bootLoaderReadStartAddress;
        private UInt32 bootLoaderWriteStartAddress;
        private UInt32 bootLoaderEraseStartAddress;
        private UInt32 bootLoaderConfigStartAddress;
        private UInt32 bootLoaderKernelStartAddress;
        private string comName;
        private string applicationFileName;
        private string bootLoaderInfoFileName;
        private string bootLoaderReadFileName;
        private string bootLoaderWriteFileName;
        private string bootLoaderEraseFileName;
        private string bootLoaderConfigFileName;
        private string bootLoaderKernelFileName;
        private StatusCallbackDelagate satusCallback;
    }
}
