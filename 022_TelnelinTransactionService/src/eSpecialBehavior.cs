namespace Telnelin.TransactionService
{
    /// <summary>
    /// The ResultCode property of the transaction response object can produce misleading results for
    /// the normal completion of the transaction when a response is not received, but a normal timeout
    /// processing occurs. This property overrides that result code value and simply informs you to ignore the 
    /// present ResultCode value. Note, that you should at all times want to see if the transaction is successful 
    /// or no by checking and ensuring that the ExceptionMessage property value contains the string value, "Success".
    /// </summary>
    public enum eSpecialBehavior
    { 
        /// <summary>
        /// Nothing special happened. Use the ResultCode.
        /// </summary>
        Normal = 0,

        // Names the callers use for the same behaviour: an ordinary request.
        None = Normal,
        WaitForResponse = Normal,

        /// <summary>
        /// A normal receive timeout occurred under normal conditions.
        /// </summary>
        SuppressTimeoutMessage = 1,

        // Names the callers use for the same behaviour: cyclic polls whose failures are not
        // shown to the user.
        OmitUserInformationOnError = SuppressTimeoutMessage,
        CyclicRequest = SuppressTimeoutMessage,
        requesterSendsResponse = SuppressTimeoutMessage,
        eNO_QUEUE = SuppressTimeoutMessage,
    }
}
