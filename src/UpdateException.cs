using System;

namespace Torritix.Obviria.Update
{
    /// <summary>
    /// Represents exception thrown when the UpdateEngine is running on a system that is not in
    /// it's support list.
    /// </summary>
    public sealed class SystemNotSupportedException : UpdateOperationException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SystemNotSupportedException"/> class.
        /// </summary>
        public SystemNotSupportedException()
            : base()
        { }

        /// <summary>
        /// Initializes a new instance of the <see cref="SystemNotSupportedException"/> class.
        /// </summary>
        /// <param name="message">Message that describes the error.</param>
        public SystemNotSupportedException(string message)
            : base(message)
        { }

        /// <summary>
        /// Initializes a new instance of the <see cref="SystemNotSupportedException"/> class.
        /// </summary>
        /// <param name="message">Message that describes the error.</param>
        /// <param name="innerException">The exception that is the cause of the current exception, or a null reference if no inner exception is specified.</param>
        public SystemNotSupportedException(string message, Exception innerException)
            : base(message, innerException)
        { }
    }

    /// <summary>
    /// Represents exception thrown when trying to perform local system update
    /// and system reboot is pending to install the specified updates.
    /// </summary>
    public sealed class WaitingForRebootException : UpdateOperationException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="WaitingForRebootException"/> class.
        /// </summary>
        public WaitingForRebootException()
            : base()
        { }

        /// <summary>
        /// Initializes a new instance of the <see cref="WaitingForRebootException"/> class.
        /// </summary>
        /// <param name="message">Message that describes the error.</param>
        public WaitingForRebootException(string message)
            : base(message)
        { }

        /// <summary>
        /// Initializes a new instance of the <see cref="WaitingForRebootException"/> class.
        /// </summary>
        /// <param name="message">Message that describes the error.</param>
        /// <param name="innerException">The exception that is the cause of the current exception, or a null reference if no inner exception is specified.</param>
        public WaitingForRebootException(string message, Exception innerException)
            : base(message, innerException)
        { }
    }
}
