/*
 * Inventory entry for a device identified by a numeric component ID and an optional service tag.
 * It builds on InventoryDevice, which receives the description and the application list. The
 * KnownType attributes let the data contract serializer accept the ACPI PnP and TPM subclasses
 * wherever this type is declared. The parameterless constructor serves deserialization.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Torritix.Obviria.Update
{
    /// <summary>
    /// Encapsulates a inventory device.
    /// </summary>
    [DataContract(Name = "InventoryComponentDevice")]
    [KnownType(typeof(InventoryAcpiPnpDevice))]
    [KnownType(typeof(InventoryTpmDevice))]
    public class InventoryComponentDevice : InventoryDevice
    {

        /// <summary>
        /// Gets the component ID of the device.
        /// </summary>
        [DataMember(Name = "ComponentId")]
        public uint ComponentId { get; protected set; }

        /// <summary>
        /// Gets the service tag of the device.
        /// </summary>
        [DataMember(Name = "ServiceTag")]
        public string ServiceTag { get; protected set; }

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="InventoryComponentDevice"/> class.
        /// </summary>
        public InventoryComponentDevice()
        { }

        /// <summary>
        /// Initializes a new instance of the <see cref="InventoryComponentDevice"/> class with specified
        /// parameters for the <see cref="InventoryComponentDevice"/> and <see cref="Applications"/> properties.
        /// </summary>
        /// <param name="componentId">Component Id of the device to be exposed as the <see cref="ComponentId"/> property.</param>
        /// <param name="description">Device description to be exposed as the <see cref="Description"/> property.</param>
        /// <param name="applications">A collection of applications to be exposed as the <see cref="Applications"/> property.</param>
        /// <param name="serviceTag">ServiceTag to be exposed as the <see cref="ServiceTag"/></param>
        public InventoryComponentDevice(uint componentId, string description, List<InventoryApplication> applications, string serviceTag = null)
            : base(description, applications)
        {
            // ComponentId has no range check, so 0 is accepted like any other value.
            ComponentId = componentId;
            // serviceTag defaults to null, so a caller that omits it produces a device with no
            // tag.
            ServiceTag = serviceTag;
        }
        #endregion
    }
}
