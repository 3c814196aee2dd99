using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Torritix.Obviria.Update
{
    /// <summary>
    /// Represents a device that is reported by ISV driver as ACPI operable device during inventory.
    /// Such device can be updated only by composite update.
    /// </summary>
    [DataContract(Name = "InventoryAcpiPnpDevice")]
    public class InventoryAcpiPnpDevice : InventoryComponentDevice
    {
        /// <summary>
        /// Gets Latitude ACPI unique Id for the device.
        /// </summary>
        [DataMember(Name = "AcpiId")]
        public string AcpiId { get; protected set; }

        /// <summary>
        /// Gets PnP Id for the device.
        /// </summary>
        [DataMember(Name = "PnpId")]
        public string PnpId { get; protected set; }

        /// <summary>
        /// Gets PnP Product Id for the device.
        /// </summary>
        [DataMember(Name = "PnpProductId")]
        public string PnpProductId { get; protected set; }

        /// <summary>
        /// Gets hardware Id of the device.
        /// </summary>
        [DataMember(Name = "hardwareId")]
        public string HardwareId { get; protected set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="InventoryAcpiPnpDevice"/> class for serialization.
        /// </summary>
        public InventoryAcpiPnpDevice() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="InventoryAcpiPnpDevice"/> class.
        /// </summary>
        /// <param name="componentId">A unique identifier of the component.</param>
        /// <param name="acpiId">ACPI Id for the device.</param>            
        /// <param name="pnpId">PnP Id for the device.</param>            
        /// <param name="pnpProductId">PnP Product Id for the device.</param>            
        /// <param name="hardwareId">Hardware Id for the device.</param>            
        /// <param name="description">A description of the component.</param>
        /// <param name="applications">List of applications.</param>
        public InventoryAcpiPnpDevice(uint componentId, string acpiId, string pnpId, string pnpProductId, string hardwareId, string description, List<InventoryApplication> applications)
             : base(componentId, description, applications, null)
        {
            AcpiId = acpiId;
            PnpId = pnpId;
            PnpProductId = pnpProductId;
            HardwareId = hardwareId;
        }
    }
}
