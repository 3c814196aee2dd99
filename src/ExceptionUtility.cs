using System;
using System.ServiceModel;

namespace Torritix.Obviria.Update
{
    public static class ExceptionUtility
    {
        /// <summary>
        /// Check whether exception is of the expected type matching T.FullName
        /// </summary>
        /// <typeparam name="T">Expected exception type</typeparam>
        /// <param name="ex">The exception to check against</param>
        /// <param name="exceptionMessage">The exception.Message</param>
        /// <returns>Returns true if the exception is of expected type or its base exception (in case of FaultException) type matching T.FullName else false</returns>
        public static bool CheckExceptionType<T>(Exception ex, out string exceptionMessage)
        {
            if (ex is T)
            {
                exceptionMessage = ex.Message;
                return true;
            }
            exceptionMessage = null;
            Exception fex = ex.GetBaseException();            
            bool isMatch = ((fex is FaultException<ExceptionDetail>) && ((FaultException<ExceptionDetail>)fex).Detail.Type.Equals(typeof(T).FullName));
            if (isMatch)
            {
                exceptionMessage = fex.Message;
            }
            return isMatch;            
        }
    }
}
