/*
 * Checks that the Is...Exception helpers and ExceptionUtility.CheckExceptionType recognise an
 * exception both when thrown directly and when it arrives as a FaultException of ExceptionDetail
 * nested inside another exception. A match gives the exception's message through the out
 * parameter. A mismatch returns false and sets the message to null.
 */
using System;
using System.ServiceModel;
using Xunit;

namespace Torritix.Obviria.Update.Tests
{
    public class FaultRecognitionTests
    {
        /// <summary>
        /// What a WCF call turns an exception thrown by the service into, wrapped as a client may see it.
        /// </summary>
        private static Exception Fault(Exception exception)
        {
            // ExceptionDetail records the type name and message of the exception. These are all
            // that a fault gives the helpers, because the fault does not contain an object of the
            // original exception type.
            var fault = new FaultException<ExceptionDetail>(new ExceptionDetail(exception), new FaultReason(exception.Message));
            // The fault is nested as InnerException, so recognition has to look past the outer
            // exception.
            return new InvalidOperationException("call failed", fault);
        }

        [Fact]
        public void ExceptionsAndTheirFaultsAreRecognised()
        {
            string message;

            Assert.True(ServiceBusyException.IsServiceBusyException(new ServiceBusyException("busy"), out message));
            Assert.Equal("busy", message);
            Assert.True(ServiceBusyException.IsServiceBusyException(Fault(new ServiceBusyException("busy fault")), out message));
            Assert.Equal("busy fault", message);
            Assert.True(RemoteDownloadException.IsRemoteDownloadException(new RemoteDownloadException("remote"), out message));
            Assert.Equal("remote", message);
            Assert.True(RemoteDownloadException.IsRemoteDownloadException(Fault(new RemoteDownloadException("remote fault")), out message));
            Assert.Equal("remote fault", message);
            Assert.True(InvalidDriverPackageException.IsInvalidDriverPackageException(Fault(new InvalidDriverPackageException("package fault")), out message));
            Assert.Equal("package fault", message);
            // The generic check accepts a direct ServiceBusyException when asked for
            // UpdateOperationException.
            Assert.True(ExceptionUtility.CheckExceptionType<UpdateOperationException>(new ServiceBusyException("base"), out message));
            Assert.Equal("base", message);
        }

        [Fact]
        public void OtherExceptionsAndFaultsAreNot()
        {
            string message;

            Assert.False(ServiceBusyException.IsServiceBusyException(new RebootPendingException("reboot"), out message));
            Assert.Null(message);
            Assert.False(RemoteDownloadException.IsRemoteDownloadException(Fault(new ServiceBusyException("busy")), out message));
            Assert.Null(message);
            Assert.False(InvalidDriverPackageException.IsInvalidDriverPackageException(Fault(new RemoteDownloadException("remote")), out message));
            Assert.Null(message);
            // A faulted ServiceBusyException does not match UpdateOperationException, so for
            // faults the base class is not accepted.
            Assert.False(ExceptionUtility.CheckExceptionType<UpdateOperationException>(Fault(new ServiceBusyException("busy")), out message));
            Assert.Null(message);
        }
    }
}
