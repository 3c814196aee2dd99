/*
 * Common base for every result the update service returns; the KnownType list names each derived
 * result type so the data contract serializer can send and receive them wherever an
 * OperationResult is declared.
 */
using System.Runtime.Serialization;
using System;

namespace Torritix.Obviria.Update
{
    [Serializable]
    [DataContract(Name = "OperationResult")]
    [KnownType(typeof(InventoryData))]
    [KnownType(typeof(ApplicableUpdatesData))]
    [KnownType(typeof(ExtendedApplicableUpdatesData))]
    [KnownType(typeof(ApplicableIsvUpdatesData))]
    [KnownType(typeof(ApplicablePdkAndIsvUpdatesData))]
    [KnownType(typeof(PendingInstallUpdatesData))]
    [KnownType(typeof(UpdatesDownloadResult))]
    [KnownType(typeof(UpdatesApplyResult))]
    [KnownType(typeof(ExtendedUpdatesApplyResult))]
    [KnownType(typeof(DriverRestoreApplyResult))]
    [KnownType(typeof(ISVUpdatesApplyResult))]
    [KnownType(typeof(ApplyOperationResult))]
    [KnownType(typeof(IsTorritixCatalogSupportedResult))]
    public class OperationResult
    {
        /// <summary>
        /// Has no state of its own; all result data lives in the derived types.
        /// </summary>
        public OperationResult()
        { }
    }
}
