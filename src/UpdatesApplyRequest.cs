/*
 * Carries a request to apply a chosen set of update packages, along with whether the caller allows
 * a reboot and optional extra arguments, on top of the application info and invocation name kept
 * by OperationRequest.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Torritix.Obviria.FrameworkCore;

namespace Torritix.Obviria.Update
{
    [Serializable]
    [DataContract(Name = "UpdatesApplyRequest")]
    public class UpdatesApplyRequest : OperationRequest
    {
        [DataMember(Name = "UpdateComponents")]
        public List<TorritixUpdatePackageInfo> UpdateComponents { get; protected set; }

        [DataMember(Name = "RebootConsent")]
        public Boolean RebootConsent { get; protected set; }

        /// <summary>
        /// Only the five-argument constructor sets this; the other constructors leave it null, so
        /// readers must check for null before use.
        /// </summary>
        [DataMember(Name = "ExtendedParameters")]
        public Dictionary<string, object> ExtendedParameters
        {
            get;
            private set;
        }

        /// <summary>
        /// Leaves the package list and extended parameters null and RebootConsent false.
        /// </summary>
        public UpdatesApplyRequest()
        {
        }

        public UpdatesApplyRequest(ApplicationInfo applicationInfo, String invocationName,
                                    List<TorritixUpdatePackageInfo> updateComponents, Boolean rebootConsent)
            : base(applicationInfo, invocationName)
        {
            // The caller's list is kept by reference, not copied, so later changes to it show in
            // the request.
            this.UpdateComponents = updateComponents;
            this.RebootConsent = rebootConsent;
        }

        /// Use this Constructor to pass extended arguments
        public UpdatesApplyRequest(ApplicationInfo applicationInfo, String invocationName,
            List<TorritixUpdatePackageInfo> updateComponents, Boolean rebootConsent, Dictionary<string, object> extendedParameters)
            : base(applicationInfo, invocationName)
        {
            this.UpdateComponents = updateComponents;
            this.RebootConsent = rebootConsent;
            this.ExtendedParameters = extendedParameters;
        }
    }
}
