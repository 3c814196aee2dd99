/*
 * Exception for a failed download on a remote system. It has the standard three constructors and a
 * static helper that tests whether a caught exception is of this type and extracts its message.
 */
using System;

namespace Torritix.Obviria.Update
{
    /// <summary>
    /// Exception thrown when Remote System fails to download the resources.
    /// </summary>
    public class RemoteDownloadException : Exception
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="RemoteDownloadException"/> class.
        /// </summary>
        public RemoteDownloadException()
        {

        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RemoteDownloadException"/> class with a specified exception message.
        /// </summary>
        /// <param name="message">The error message that explains the reason for the exception.</param>
        public RemoteDownloadException(string message)
            : base(message)
        {

        }
        /// <summary>
        /// Initializes a new instance of the <see cref="RemoteDownloadException"/> class with a specified exception message
        /// and a reference to the inner exception that is the cause of this exception.
        /// </summary>
        /// <param name="message">The error message that explains the reason for the exception.</param>
        /// <param name="innerException">The exception that is the cause of the current exception.</param>
        public RemoteDownloadException(string message, Exception innerException)
            : base(message, innerException)
        {

        }
        #endregion Constructors

        #region Methods

        public static bool IsRemoteDownloadException(Exception ex, out string remoteDownloadExMsg)
        {
            // Leaves both the type test and the message output to
            // ExceptionUtility.CheckExceptionType for this type, whereas
            // InvalidDriverPackageException inspects the WCF fault itself.
            return ExceptionUtility.CheckExceptionType<RemoteDownloadException>(ex, out remoteDownloadExMsg);
        }

        #endregion Methods
    }
}
