/*
 * Collects the per-package outcomes of an apply operation, with the reboot-required flag handed to
 * the ApplyOperationResult base constructor.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Torritix.Obviria.Update
{
    [Serializable]
    [DataContract(Name = "UpdatesApplyResult")]
    public class UpdatesApplyResult : ApplyOperationResult
    {
        [DataMember(Name = "UpdateComponentApplyResultList")]
        public List<UpdateComponentApplyResult> UpdateComponentApplyResultList { get; protected set; }

        public UpdatesApplyResult()
        {
        }

        public UpdatesApplyResult(List<UpdateComponentApplyResult> updateComponentApplyResultList, Boolean isRebootRequired)
            : base(isRebootRequired)
        {
            // The caller's list is stored by reference, not copied, so later changes to it show in
            // this result.
            this.UpdateComponentApplyResultList = updateComponentApplyResultList;
        }
    }
}
