using System;
using System.Runtime.Serialization;

namespace Torritix.Obviria.Update
{
    /// <summary>
    /// Represents the result of a query for initialization.
    /// </summary>
    [KnownType(typeof(UpdatesApplyResult))]
    [KnownType(typeof(ISVUpdatesApplyResult))]
    [KnownType(typeof(DriverRestoreApplyResult))]
    [KnownType(typeof(ExtendedUpdatesApplyResult))]
    [DataContract(Name = "ApplyOperationResult")]
    [Serializable]
    public class ApplyOperationResult : OperationResult
    {
        #region DataMembers

        /// <summary>
        /// Gets a value indicating whether a system reboot is required.
        /// </summary>
        [DataMember(Name = "IsRebootRequired")]
        public bool IsRebootRequired { get; protected set; }

        #endregion DataMembers

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ApplyOperationResult" /> class.
        /// </summary>
        public ApplyOperationResult()
        {

        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ApplyOperationResult" /> class.
        /// </summary>
        /// <param name="isRebootRequired">Whether a system reboot is required.</param>
        public ApplyOperationResult(bool isRebootRequired)
        {
            this.IsRebootRequired = isRebootRequired;
        }

        #endregion Constructors
    }
}
