/*
 * Inventory entry that identifies an extension device by a string ID, serialized under the member
 * name extensionID. The description and applications go to the InventoryDevice base. The empty
 * constructor serves deserialization, and the full constructor sets the base data before storing
 * the ID.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Torritix.Obviria.Update
{
    /// <summary>
    /// Encapsulates a extension device.
    /// </summary>
    [DataContract(Name = "InventoryExtensionDevice")]
    public class InventoryExtensionDevice : InventoryDevice
    {
        /// <summary>
        /// Gets the device ID of the device.
        /// </summary>
        [DataMember(Name = "extensionID")]
        public string ExtensionID { get; protected set; }

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="InventoryExtensionDevice"/> class.
        /// </summary>
        public InventoryExtensionDevice()
        { }

        /// <summary>
        /// Initializes a new instance of the <see cref="InventoryExtensionDevice"/> class with specified
        /// parameters for the <see cref="InventoryExtensionDevice"/> and <see cref="Applications"/> properties.
        /// </summary>
        /// <param name="extensionID">Extension Id of the device to be exposed as the <see cref="ExtensionID"/> property.</param>
        /// <param name="description">Device description to be exposed as the <see cref="Description"/> property.</param>
        /// <param name="applications">A collection of applications to be exposed as the <see cref="Applications"/> property.</param>
        /// <param name="serviceTag">Service tag of the device.</param>
        public InventoryExtensionDevice(string extensionID, string description, List<InventoryApplication> applications, string serviceTag = null) 
            : base(description, applications)
        {
            // The ID is stored as given, with no check on null, empty or format. It stays
            // unchanged afterwards except through deserialization, because the setter is
            // protected.
            ExtensionID = extensionID;
        }
        #endregion
    }
}
