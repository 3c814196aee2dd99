using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Torritix.Obviria.Update
{
    /// <summary>
    /// Represents a driver restore request.
    /// </summary>
    [DataContract(Name = "DriverRestoreRequest")]
    [System.Serializable]
    public class DriverRestoreRequest : OperationRequest
        {
        #region DataMembers

        /// <summary>
        /// Gets a value indicating whether a system reboot is allowed.
        /// </summary>
        [DataMember(Name = "RebootConsent")]
        public bool RebootConsent { get; protected set; }

        /// <summary>
        /// Holds the value for a set of key-value-pairs
        /// </summary>
        [DataMember(Name = "ExtendedParameters")]
        private System.Collections.Generic.Dictionary<string, object> _ExtendedParameters = null;

        #endregion DataMembers

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="DriverRestoreRequest" /> class.
        /// </summary>
        public DriverRestoreRequest()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DriverRestoreRequest" /> class.
        /// </summary>
        /// <param name="applicationInfo">The application info.</param>
        /// <param name="invocationName">The invocation name.</param>
        /// <param name="rebootConsent">Whether a system reboot is allowed.</param>
        /// <param name="extendedParameters">A set of key-value-pairs to provide additional parameters (optional).</param>
        public DriverRestoreRequest(
            ApplicationInfo applicationInfo, 
            string invocationName,
            bool rebootConsent, Dictionary<string, object> extendedParameters)
            : base(applicationInfo, invocationName)
        {
            this.RebootConsent = rebootConsent;
            this._ExtendedParameters = extendedParameters;
        }

        #endregion Constructors

    }
}
