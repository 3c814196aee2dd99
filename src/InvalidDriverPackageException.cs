/*
 * Represents a driver package rejected as invalid. A helper recognizes it after a WCF call, where
 * it arrives as a FaultException<ExceptionDetail> whose Detail.Type holds the original type's full
 * name.
 */
using System;
using System.ServiceModel;
using System.Xml.Serialization;

namespace Torritix.Obviria.Update
{
    public class InvalidDriverPackageException : Exception
    {
        #region Constructors
        public InvalidDriverPackageException()
        {

        }
        
        public InvalidDriverPackageException(string message) : base(message)
        {
        }
        
        public InvalidDriverPackageException(string message, Exception innerException) : base(message, innerException)
        {
        }
        #endregion
        
        public static bool IsInvalidDriverPackageException(Exception ex, out string adrInvalidDriverPackExMsg)
        {
            adrInvalidDriverPackExMsg = null;

            // GetBaseException walks to the innermost exception, so the fault is found even when
            // other exceptions wrap it.
            var innerException = ex.GetBaseException();
            // The detail's type name must equal this class's full name exactly. Any other fault
            // type, or a non-fault exception, gives false.
            var isInvalidDriverException = innerException is FaultException<ExceptionDetail> &&
                ((FaultException<ExceptionDetail>)innerException).Detail.Type.Equals(typeof(InvalidDriverPackageException).FullName);
            
            if(isInvalidDriverException)
            {
                // The message is filled in only on a match and stays null otherwise.
                adrInvalidDriverPackExMsg = innerException.Message;
            }

            return isInvalidDriverException;
        }
    }
}
