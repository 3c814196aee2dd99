/*
 * Base request for an operation. It carries the calling application's info and an invocation name,
 * which the constructor's documentation describes as selecting the handling type. KnownType lets
 * UpdatesApplyRequest and DriverRestoreRequest travel wherever OperationRequest is declared. ApplicationName and
 * ApplicationVersion are read-only conveniences that return an empty string when ApplicationInfo
 * is null, and they are not serialized themselves.
 */
using System.Runtime.Serialization;

namespace Torritix.Obviria.Update
{    
    /// <summary>
    /// Encapsulates the request for an operation executed by the Update library.
    /// </summary>
    [System.Serializable]
    [DataContract(Name = "OperationRequest"), KnownType(typeof(UpdatesApplyRequest)), KnownType(typeof(DriverRestoreRequest))]
    public class OperationRequest
    {
        /// <summary>
        /// Serialized application information, which can be null and is then reflected as empty
        /// strings by the two convenience properties.
        /// </summary>
        [DataMember(Name = "ApplicationInfo")]
        public ApplicationInfo ApplicationInfo { get; protected set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="OperationRequest"/> class.
        /// </summary>
        protected OperationRequest()
        { }

        /// <summary>
        /// Initializes a new instance of the <see cref="OperationRequest"/> class using the specified application information.
        /// </summary>
        /// <param name="applicationInfo"><see cref="ApplicationInfo"/> to be exposed as the <see cref="ApplicationInfo"/> property.</param>
        /// <param name="invocationName">The type or executable name used by handle the request, this name corresponds to the
        /// name of a type used by the Update library to instantiate the instance that handles the request.</param>
        public OperationRequest(ApplicationInfo applicationInfo, string invocationName)
        {
            this.ApplicationInfo = applicationInfo;
            InvocationName = invocationName;
        }

        public string ApplicationName
        {
            // Not a data member: it is read from ApplicationInfo every time and is never cached.
            get { return (this.ApplicationInfo != null) ? this.ApplicationInfo.Name : string.Empty; }
        }

        public string ApplicationVersion
        {
            get { return (this.ApplicationInfo != null) ? this.ApplicationInfo.Version : string.Empty; }
        }

        /// <summary>
        /// Stored as given by the public constructor, with no check that it names anything.
        /// </summary>
        [DataMember(Name = "InvocationName")]
        public string InvocationName { get; protected set; }
    }
}
