using System;
using System.Collections.Concurrent;
using System.ServiceModel;

namespace Torritix.Obviria.Update
{
    /// <summary>
    /// Exception thrown when there reboot is required to complete a previous operation.
    /// </summary>
    public sealed class RebootPendingException : UpdateOperationException
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="RebootPendingException"/> class.
        /// </summary>
        public RebootPendingException()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RebootPendingException"/> class with a specified exception message.
        /// </summary>
        /// <param name="message">The exception message.</param>
        public RebootPendingException(string message)
            : base(message)
        { }

        /// <summary>
        /// Initializes a new instance of the <see cref="RebootPendingException"/> class with a specified exception message
        /// and a reference to the inner exception that is the cause of this exception.
        /// </summary>
        /// <param name="message">The exception message.</param>
        /// <param name="innerException">The inner exception that this exception wraps.</param>
        public RebootPendingException(string message, Exception innerException)
            : base(message, innerException)
        { }

        #endregion Constructors
    }
}
