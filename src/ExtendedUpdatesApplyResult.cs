/*
 * Carries the outcome of applying a batch of updates. It holds a result list for each component,
 * the validation scan data that came before the apply, a keyed bag of extra results, and the
 * reboot flag inherited from ApplyOperationResult. UpdateComponentList replaces the list and
 * recomputes the reboot flag from the component codes; the constructor instead takes the flag as
 * given. ConvertToLegacyResults maps each component to the older UpdateComponentApplyResult form
 * and wraps the results, together with the reboot flag, in an UpdatesApplyResult.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Torritix.Obviria.Update
{
    /// <summary>
    /// Encapsulates a set of ExtensibleUpdateComponentApplyResult instances with convenient access to aggregate data on the set.
    /// </summary>
    [System.Serializable]
    [DataContract(Name = "ExtendedUpdatesApplyResult"), KnownType(typeof(ExtendedApplicableUpdatesData))]
    public class ExtendedUpdatesApplyResult : ApplyOperationResult
    {
        /// <summary>
        /// Looks a key up in the extended-results dictionary. No member of this class adds entries,
        /// so a value can only come from deserialization.
        /// </summary>
        public bool TryGetExtendedResult(string key, out object result)
        {
            return _ExtendedResults.TryGetValue(key, out result);
        }
        /// <summary>
        /// List of <see cref="ExtensibleUpdateComponentApplyResult"/> objects.
        /// </summary>
        [DataMember(Name = "ExtensibleUpdateComponentApplyResultList")]
        public List<ExtensibleUpdateComponentApplyResult> UpdateComponentApplyResultList { get; set; }

        /// <summary>
        /// The same applicableData object returned in Validation Scan Result.
        /// </summary>
        [DataMember(Name = "ValidationScanResult")]
        public ExtendedApplicableUpdatesData ValidationScanResult { get; protected set; } 

        /// <summary>
        /// Private, but serialized under the contract name ExtendedResults because DataMember also
        /// applies to non-public members.
        /// </summary>
        [DataMember(Name = "ExtendedResults")]
        private Dictionary<string, object> _ExtendedResults = new Dictionary<string, object>();
        
        /// <summary>
        /// Initializes a new instance of the <see cref="ExtendedUpdatesApplyResult"/> class.
        /// </summary>
        public ExtendedUpdatesApplyResult()
        { }

        /// <summary>
        /// Initializes a new instance of the <see cref="ExtendedUpdatesApplyResult"/> class with specified parameters for the
        /// <see cref="UpdateComponentApplyResultList"/> and <see cref="ValidationScanResult"/> properties and also indicates whether a reboot is required.
        /// </summary>
        /// <param name="extensibleUpdateComponentApplyResultList">A <see cref="ExtensibleUpdateComponentApplyResult"/> collection, this set will be exposed as the <see cref="UpdateComponentApplyResultList"/> property.</param>
        /// <param name="validationScanResult">A <see cref="ExtendedApplicableUpdatesData"/> object representing the validation scan result, this value will be exposed as the <see cref="ValidationScanResult"/> property.</param>
        /// <param name="isRebootRequired">True indicates a system reboot is required, its value will set the <see cref="OperationResult.IsRebootRequired"/> property.</param>
        public ExtendedUpdatesApplyResult(List<ExtensibleUpdateComponentApplyResult> extensibleUpdateComponentApplyResultList, ExtendedApplicableUpdatesData validationScanResult, bool isRebootRequired)
            : base(isRebootRequired)
        {
            UpdateComponentApplyResultList = extensibleUpdateComponentApplyResultList;
            ValidationScanResult = validationScanResult;
        }

        /// <summary>
        /// Updates the component list if new results are available.  It also calculates the reboot required field.
        /// </summary>
        /// <param name="updatedList">new list</param>
        public void UpdateComponentList(List<ExtensibleUpdateComponentApplyResult> updatedList)
        {
            UpdateComponentApplyResultList = updatedList;
            // Reboot is required when any item's code, read through ApplyResultCodeUnit, calls for
            // one, and an empty list sets it to false. A null list is stored first and then throws
            // inside Any.
            IsRebootRequired = updatedList.Any(item => new ApplyResultCodeUnit(item.Code).IsRebootRequired);
        }

        private static List<UpdateComponentApplyResult> ConvertToLegacyResultList(List<ExtensibleUpdateComponentApplyResult> extensibleUpdateComponentApplyResultList)
        {
            // Sized to the source count. Items keep their source order, so index i of the legacy
            // list matches index i of the extensible list. A null source throws when Count is
            // read.
            var legacyItems = new List<UpdateComponentApplyResult>(extensibleUpdateComponentApplyResultList.Count);
            foreach (var item in extensibleUpdateComponentApplyResultList)
            {
                // Each item is mapped by its own ConvertToLegacyResult, where codes with no legacy
                // equivalent become ExitedWithErrors.
                legacyItems.Add(item.ConvertToLegacyResult());
            }

            return legacyItems;
        }

        public UpdatesApplyResult ConvertToLegacyResults()
        {
            var legacyList = ConvertToLegacyResultList(this.UpdateComponentApplyResultList);
            // The legacy result gets the converted list in the same order and the current reboot
            // flag passed as a plain bool.
            return new UpdatesApplyResult(legacyList, IsRebootRequired);
        }

    }
}
