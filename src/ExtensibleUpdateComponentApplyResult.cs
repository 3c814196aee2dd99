/*
 * Holds one component's apply outcome and stores the result code as a raw int, so any number
 * survives serialization. Reading Code turns a number that matches no declared member into
 * ExtensibleApplyResultCode.UnknownCode. ConvertToLegacyResult maps the code into the older
 * ApplyResultCode set by numeric value and falls back to ExitedWithErrors when that number is not
 * defined there.
 */
using System.Runtime.Serialization;

namespace Torritix.Obviria.Update
{
    /// <summary>
    /// Tracks the result of a single update component.
    /// </summary>
    [System.Serializable]
    [DataContract(Name="ExtensibleUpdateComponentApplyResult")]
    public class ExtensibleUpdateComponentApplyResult
    {
        /// <summary>
        /// Gets the Update Component.
        /// </summary>
        [DataMember(Name = "UpdateComponent")]
        public TorritixUpdatePackageInfo UpdateComponent { get; protected set; }

        /// <summary>
        /// Raw backing value for Code. It is private yet serialized, so the wire carries the
        /// integer and not the enum member name.
        /// </summary>
        [DataMember(Name = "ExtensibleCodeInt")]
        private int ExtensibleCodeInt { get; set; }
        

        /// <summary>
        /// Gets the result code identifying the results of the update operation.
        /// </summary>
        public ExtensibleApplyResultCode Code
        {
            get
            {
                int value = ExtensibleCodeInt;
                // Enum.IsDefined checks the exact number against the declared members, so any
                // integer outside them, for example one received from a peer, reads as
                // UnknownCode.
                if (System.Enum.IsDefined(typeof(ExtensibleApplyResultCode), value))
                {
                    return (ExtensibleApplyResultCode)value;
                }

                return ExtensibleApplyResultCode.UnknownCode;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ExtensibleUpdateComponentApplyResult"/> class with specified parameters for the
        /// <see cref="Code"/> and <see cref="UpdateComponent"/> properties.
        /// </summary>
        /// <param name="extensibleCode"><see cref="ExtensibleApplyResultCode"/> value describing the results of the update operation, this value will be exposed by the <see cref="Code"/> property.</param>
        /// <param name="updateComponent">A <see cref="TorritixUpdatePackageInfo"/> of the <see param="code"/>'d update, this value will be exposed by the <see cref="UpdateComponent"/> property.</param>
        public ExtensibleUpdateComponentApplyResult(ExtensibleApplyResultCode extensibleCode, TorritixUpdatePackageInfo updateComponent)
        {
            ExtensibleCodeInt = (int)extensibleCode;
            UpdateComponent = updateComponent;
        }

        public UpdateComponentApplyResult ConvertToLegacyResult()
        {
            // Passes the same UpdateComponent object along unchanged; only the code is mapped.
            return new UpdateComponentApplyResult(MapExtensibleCodeToLegacyCode(this.Code), this.UpdateComponent);
        }

        private static ApplyResultCode MapExtensibleCodeToLegacyCode(ExtensibleApplyResultCode extensibleCode)
        {
            int value = (int)extensibleCode;

            // The mapping relies on numeric values shared between the two enums. A code whose
            // number is also declared in ApplyResultCode is cast straight across. Any other code,
            // including UnknownCode unless its number exists there, becomes ExitedWithErrors.
            if (System.Enum.IsDefined(typeof(ApplyResultCode), value))
            {
                return (ApplyResultCode)value;
            }

            return ApplyResultCode.ExitedWithErrors;
        }
    }
}
