/*
 * Collects the results for each ISV component from one apply operation, together with the reboot
 * flag kept by ApplyOperationResult. The parameterless constructor serves deserialization. The
 * other takes the list and the flag as given, without deriving the flag from the component codes.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Torritix.Obviria.Update
{
    /// <summary>
    /// Encapsulates UpdateComponentApplyResult instances of updates applied to the ISV System.
    /// </summary>
    [System.Serializable]
    [DataContract(Name = "ISVUpdatesApplyResult")]
    public class ISVUpdatesApplyResult : ApplyOperationResult
    {
        /// <summary>
        /// Gets the set for UpdateComponentApplyResult objects contained in the ISVUpdatesApplyResult.
        /// </summary>
        [DataMember(Name = "UpdateComponentApplyResultList")]
        public List<ISVUpdateComponentApplyResult> UpdateComponentApplyResultList { get; protected set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="ISVUpdatesApplyResult"/> class.
        /// </summary>
        public ISVUpdatesApplyResult()
        { }

        /// <summary>
        /// Initializes a new instance of the <see cref="ISVUpdatesApplyResult"/> class with specified parameters for the
        /// <see cref="UpdateComponentApplyResultList"/> property and <see cref="OperationResult.IsRebootRequired"/>
        /// </summary>
        /// <param name="updateComponentApplyResultList">An ISVUpdateComponentApplyResult collection, this set will be exposed as the <see cref="UpdateComponentApplyResultList"/> property.</param>
        /// <param name="isRebootRequired">True indicates a system reboot is required, its value will set the <see cref="OperationResult.IsRebootRequired"/> property.</param>
        public ISVUpdatesApplyResult(List<ISVUpdateComponentApplyResult> updateComponentApplyResultList, bool isRebootRequired)
            : base(isRebootRequired)
        {
            // The list reference is stored directly, not copied, so later changes the caller makes
            // to that list are visible through this property.
            UpdateComponentApplyResultList = updateComponentApplyResultList;
        }

    }
}
