/*
 * Base exception for failed update operations; ServiceBusyException derives from it, so a handler
 * for this type also catches busy-service refusals.
 */
using System;

namespace Torritix.Obviria.Update
{
    public class UpdateOperationException : Exception
    {
        public UpdateOperationException()
            : base()
        {
        }

        public UpdateOperationException(String message)
            : base(message)
        {
        }

        public UpdateOperationException(String message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
