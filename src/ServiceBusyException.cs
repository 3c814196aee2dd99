/*
 * Signals that an update operation was turned away because the service is busy.
 * IsServiceBusyException lets a caller test any caught exception for this type through
 * ExceptionUtility.CheckExceptionType and get back a message.
 */
using System;

namespace Torritix.Obviria.Update
{
    public sealed class ServiceBusyException : UpdateOperationException
    {
        public static Boolean IsServiceBusyException(Exception ex, out String serviceBusyExMsg)
        {
            return ExceptionUtility.CheckExceptionType<ServiceBusyException>(ex, out serviceBusyExMsg);
        }

        public ServiceBusyException()
        {
        }

        public ServiceBusyException(String message)
            : base(message)
        {
        }

        public ServiceBusyException(String message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
