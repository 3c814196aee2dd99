/*
 * Records how applying one update package ended, pairing an ApplyResultCode with the package;
 * UpdatesApplyResult gathers these into its list.
 */
using System.Runtime.Serialization;
using System;
using System.Diagnostics.CodeAnalysis;
using Torritix.Obviria.FrameworkCore;

namespace Torritix.Obviria.Update
{
    [Serializable]
    [DataContract(Name = "UpdateComponentApplyResult")]
    public class UpdateComponentApplyResult
    {
        [DataMember(Name = "Code")]
        public ApplyResultCode Code { get; protected set; }

        [DataMember(Name = "UpdateComponent")]
        public TorritixUpdatePackageInfo UpdateComponent { get; protected set; }

        /// <summary>
        /// Both values are stored as given, and the protected setters keep them read-only to
        /// outside code.
        /// </summary>
        public UpdateComponentApplyResult(ApplyResultCode code, TorritixUpdatePackageInfo updateComponent)
        {
            this.Code = code;
            this.UpdateComponent = updateComponent;
        }
    }
}
