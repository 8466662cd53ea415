using System;

namespace BelmeVio.FirmwareReload.Reload
{
    /// <summary>
    ///  The ReloadException represents the base class for reader reload exceptions.
    /// </summary>
    /// <remarks>
    ///  The ReloadException represents the base class for reader reload exceptions.
    ///  <list type="bullet">
    ///   <item><description>Timeout.</description></item>
    ///   <item><description>Protocol.</description></item>
    ///   <item><description>Communication timeout.</description></item>
    ///   <item><description>Login.</description></item>
    ///   <item><description>Credentials.</description></item>
    ///  </list>
    /// </remarks>
    public class ReloadException : Exception
    {
        /// <summary>
        /// Initializes a new instance of the ReloadException class.
        /// </summary>
        public ReloadException() { }

        /// <summary>
        /// Initializes a new instance of the ReloadException class with a specified error message.
        /// </summary>
        /// <param name="message">
        ///  The message that describes the error.
        /// </param>
        public ReloadException(string message) : base(message) { }

        /// <summary>
        /// Initializes a new instance of the ReloadException class with a specified error message and a reference to the inner exception that is the cause of this exception.
        /// </summary>
        /// <param name="message">
        ///  The message that describes the error.
        /// </param>
        /// <param name="inner">
        ///  The exception that is the cause of the current exception, or a null reference (Nothing in Visual Basic) if no inner exception is specified.
        /// </param>
        public ReloadException(string message, Exception inner) : base(message, inner) { }
    }

    /// <summary>
    ///  The ReloadTimeoutException always indicates a timeout of the reload.
    /// </summary>
    /// <remarks>
    ///  The ReloadTimeoutException always indicates a timeout of the reload.
    /// </remarks>
    public sealed class ReloadTimeoutException : ReloadException
    {
        /// <summary>
        /// Initializes a new instance of the ReloadTimeoutException class.
        /// </summary>
        public ReloadTimeoutException() { }

        /// <summary>
        /// Initializes a new instance of the ReloadTimeoutException class with a specified error message.
        /// </summary>
        /// <param name="message">
        ///  The message that describes the error.
        /// </param>
        public ReloadTimeoutException(string message) : base(message) { }

        /// <summary>
        /// Initializes a new instance of the ReloadTimeoutException class with a specified error message and a reference to the inner exception that is the cause of this exception.
        /// </summary>
        /// <param name="message">
        ///  The message that describes the error.
        /// </param>
        /// <param name="inner">
        ///  The exception that is the cause of the current exception, or a null reference (Nothing in Visual Basic) if no inner exception is specified.
        /// </param>
        public ReloadTimeoutException(string message, Exception inner) : base(message, inner) { }
    }

    /// <summary>
    ///  The ReloadProtocolException always indicates a protocol error (NAK) from the reader.
    /// </summary>
    /// <remarks>
    ///  The ReloadProtocolException always indicates a protocol error (NAK) from the reader.
    /// </remarks>
    public sealed class ReloadProtocolException : ReloadException
    {
        /// <summary>
        /// Initializes a new instance of the ReloadProtocolException class.
        /// </summary>
        public ReloadProtocolException() { }

        /// <summary>
        /// Initializes a new instance of the ReloadProtocolException class with a specified error message.
        /// </summary>
        /// <param name="message">
        ///  The message that describes the error.
        /// </param>
        public ReloadProtocolException(string message) : base(message) { }

        /// <summary>
        /// Initializes a new instance of the ReloadProtocolException class with a specified error message and a reference to the inner exception that is the cause of this exception.
        /// </summary>
        /// <param name="message">
        ///  The message that describes the error.
        /// </param>
        /// <param name="inner">
        ///  The exception that is the cause of the current exception, or a null reference (Nothing in Visual Basic) if no inner exception is specified.
        /// </param>
        public ReloadProtocolException(string message, Exception inner) : base(message, inner) { }
    }

    /// <summary>
    ///  The ReloadCommunicationTimeoutException indicates any type of timeout in the communication interface(s).
    /// </summary>
    /// <remarks>
    ///  The ReloadCommunicationTimeoutException indicates any type of timeout in the communication interface(s).
    /// </remarks>
    public sealed class ReloadCommunicationTimeoutException : ReloadException
    {
        /// <summary>
        /// Initializes a new instance of the ReloadCommunicationTimeoutException class.
        /// </summary>
        public ReloadCommunicationTimeoutException() { }

        /// <summary>
        /// Initializes a new instance of the ReloadCommunicationTimeoutException class with a specified error message.
        /// </summary>
        /// <param name="message">
        ///  The message that describes the error.
        /// </param>
        public ReloadCommunicationTimeoutException(string message) : base(message) { }

        /// <summary>
        /// Initializes a new instance of the ReloadCommunicationTimeoutException class with a specified error message and a reference to the inner exception that is the cause of this exception.
        /// </summary>
        /// <param name="message">
        ///  The message that describes the error.
        /// </param>
        /// <param name="inner">
        ///  The exception that is the cause of the current exception, or a null reference (Nothing in Visual Basic) if no inner exception is specified.
        /// </param>
        public ReloadCommunicationTimeoutException(string message, Exception inner) : base(message, inner) { }
    }

    /// <summary>
    ///  The ReloadLoginException indicates a error during login process.
    /// </summary>
    /// <remarks>
    ///  The ReloadLoginException indicates a error during login process.
    /// </remarks>
    public sealed class ReloadLoginException : ReloadException
    {
        /// <summary>
        /// Initializes a new instance of the ReloadLoginException class.
        /// </summary>
        public ReloadLoginException() { }

        /// <summary>
        /// Initializes a new instance of the ReloadLoginException class with a specified error message.
        /// </summary>
        /// <param name="message">
        ///  The message that describes the error.
        /// </param>
        public ReloadLoginException(string message) : base(message) { }

        /// <summary>
        /// Initializes a new instance of the ReloadLoginException class with a specified error message and a reference to the inner exception that is the cause of this exception.
        /// </summary>
        /// <param name="message">
        ///  The message that describes the error.
        /// </param>
        /// <param name="inner">
        ///  The exception that is the cause of the current exception, or a null reference (Nothing in Visual Basic) if no inner exception is specified.
        /// </param>
        public ReloadLoginException(string message, Exception inner) : base(message, inner) { }
    }

    /// <summary>
    ///  The ReloadCredentialsMissingException indicates that the credentials have not been stored in the reload class.
    /// </summary>
    /// <remarks>
    ///  The ReloadCredentialsMissingException indicates that the credentials have not been stored in the reload class.
    /// </remarks>
    public sealed class ReloadCredentialsMissingException : ReloadException
    {
        /// <summary>
        /// Initializes a new instance of the ReloadCredentialsMissingException class.
        /// </summary>
        public ReloadCredentialsMissingException() { }

        /// <summary>
        /// Initializes a new instance of the ReloadCredentialsMissingException class with a specified error message.
        /// </summary>
        /// <param name="message">
        ///  The message that describes the error.
        /// </param>
        public ReloadCredentialsMissingException(string message) : base(message) { }

        /// <summary>
        /// Initializes a new instance of the ReloadCredentialsMissingException class with a specified error message and a reference to the inner exception that is the cause of this exception.
        /// </summary>
        /// <param name="message">
        ///  The message that describes the error.
        /// </param>
        /// <param name="inner">
        ///  The exception that is the cause of the current exception, or a null reference (Nothing in Visual Basic) if no inner exception is specified.
        /// </param>
        public ReloadCredentialsMissingException(string message, Exception inner) : base(message, inner) { }
    }
}
