namespace Wrapper.CodeUtil2.Def
{
    public enum Result
    {
        /// <summary>
        /// Values run in order from zero, so inserting or reordering members changes every later
        /// code and breaks matching with numeric codes from the device.
        /// </summary>
        ENOERR         = 0x00, ///< OK (NOT AN ERROR)
        Code_OK        = ENOERR, ///< name the wrapper uses for ENOERR
        ERR_FLASHPROG, ///< Error programming flash
        ERR_FLASHERASE, ///< Error programming flash
        ERR_RANGE,     ///< Target address outside of valid implemented memory
        ERR_SIZE,      ///< Unexpected size
        ERR_CRC,       ///< Checksum mismatch
        ERR_NOISR,     ///< ISR not installed
        ERR_ISRSET,    ///< ISR already set
        ERR_INVAL,     ///< NOT Allowed, see calling function
        ERR_NODEV,     ///< No device unknown or not present
        ERR_NOMEM,    ///< Insufficient SDRAM free to allocate a packet buffer
        ERR_NODATA,    ///< No packet has been allocated for this transmission
        ERR_NXIO,      ///< Device not found on expected peripheral address
        ERR_DEVIO,     ///< Unknown peripheral error
        ERR_BUSY,      ///< Peripheral already allocated or busy
        ERR_INPROGRESS,///< Operation already in progress
        ERR_SHUTDOWN,  ///< Can't send after socket was shutdown
        ERR_NOTCONNECTED,///< Socket is not connected
        ERR_CONNRESET, ///< Connection reset by peer
        ERR_AGAIN,     ///< Resource temporarily unavailable
        ERR_NOTSUPP,   ///< Operation not supported
        ERR_TIMEDOUT,  ///< Operation timed out
        ERR_NOINIT,    ///< (IPL - TCP only) - Endpoint not initialized
                       ///< with prvEnd_init as yet.
        ERR_MTU,       ///< (IPL - TCP only) - Internal problem.
        ERR_BUFFER,    ///< (IPL - TCP only) - No free buffer when attempting
                       ///< to handle received packet.
        ERR_WINDOW,    ///< (IPL - TCP only) - No free window left from the far
                       ///< end.
        ERR_CONN,      ///< (IPL - TCP only) - Tried to connect to an indexed
                       ///< socket which is already allocated.
        ERR_INVALID,   ///< (IPL - TCP only) - Invalid operation.
        ERR_MALLOC,    ///< Malloc error.
        /// <summary>
        /// Last member marks the end of the list; keep it last when adding codes.
        /// </summary>
        ERRdummy       ///< This item is just to make code easier!-)
    }
}
