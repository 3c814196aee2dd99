/*
 * Component device entry that adds one flag, IsTpmImpacted, on top of InventoryComponentDevice's
 * ID and service tag. It is listed as a known type on its base, so it can travel where the base is
 * declared.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Torritix.Obviria.Update
{
    /// <summary>
    /// The contract name InventoryTpmDevice is what the serializer uses to recognize this subclass
    /// in the base's known-type list.
    /// </summary>
    [DataContract(Name = "InventoryTpmDevice")]
    public class InventoryTpmDevice : InventoryComponentDevice
    {
        /// <summary>
        /// Can be set only through the constructor or deserialization, and it is false on an empty
        /// instance.
        /// </summary>
        [DataMember(Name = "IsTpmImpacted")]
        public bool IsTpmImpacted { get; protected set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="InventoryTpmDevice"/> class.
        /// </summary>
        public InventoryTpmDevice()
        { }

        /// <summary>
        /// Initializes a new instance of the <see cref="InventoryTpmDevice"/> class with specified
        /// parameters for the <see cref="InventoryTpmDevice"/> and <see cref="Applications"/> properties.
        /// </summary>
        /// <param name="isTpmImpacted">True if the device is of TPM type. </param>
        /// <param name="componentId">Component Id of the device to be exposed as the <see cref="InventoryComponentDevice.ComponentId"/> property.</param>
        /// <param name="description">Device description to be exposed as the <see cref="Description"/> property.</param>
        /// <param name="applications">A collection of applications to be exposed as the <see cref="Applications"/> property.</param>
        public InventoryTpmDevice(bool isTpmImpacted, uint componentId, string description, List<InventoryApplication> applications)
            : base(componentId, description, applications)
        {
            // The base is called without a service tag, so entries built with this constructor
            // always carry a null ServiceTag.
            this.IsTpmImpacted = isTpmImpacted;
        }
    }
}
