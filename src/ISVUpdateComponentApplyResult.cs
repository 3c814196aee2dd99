/*
 * Carries one ISV component's apply outcome: a result code and the update package it refers to.
 * Unlike ExtensibleUpdateComponentApplyResult, it serializes the ExtensibleApplyResultCode enum
 * member directly rather than a raw integer, and it has no conversion to a legacy form.
 */
using System.Runtime.Serialization;

namespace Torritix.Obviria.Update
{
    /// <summary>
    /// Encapsulates ISV Apply Operation result data of the update operation.
    /// </summary>
    [System.Serializable]
    [DataContract(Name="ISVUpdateComponentApplyResult")]
    public class ISVUpdateComponentApplyResult
    {
        /// <summary>
        /// Gets the result code identifying the results of the update operation.
        /// </summary>
        [DataMember(Name = "Code")]
        public ExtensibleApplyResultCode Code { get; protected set; }

        /// <summary>
        /// Gets the Update Component.
        /// </summary>
        [DataMember(Name = "UpdateComponent")]
        public TorritixUpdatePackageInfo UpdateComponent { get; protected set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="ISVUpdateComponentApplyResult"/> class with specified parameters for the
        /// <see cref="Code"/> and <see cref="UpdateComponent"/> properties.
        /// </summary>
        /// <param name="code"><see cref="ExtensibleApplyResultCode"/> value describing the results of the update operation, this value will be exposed by the <see cref="Code"/> property.</param>
        /// <param name="updateComponent">A <see cref="TorritixUpdatePackageInfo"/> of the <see param="code"/>'d update, this value will be exposed by the <see cref="UpdateComponent"/> property.</param>
        public ISVUpdateComponentApplyResult(ExtensibleApplyResultCode code, TorritixUpdatePackageInfo updateComponent)
        {
            // Both values are stored without checks. The setters are protected, so after
            // construction only deserialization or a subclass can change them.
            Code = code;
            UpdateComponent = updateComponent;
        }
    }
}
