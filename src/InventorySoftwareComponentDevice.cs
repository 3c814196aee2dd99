/*
 * Inventory entry that identifies a software component by a class ID string, with the description
 * and applications held by the InventoryDevice base. The empty constructor serves deserialization,
 * and the full constructor passes the shared data to the base before storing the class ID.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Torritix.Obviria.Update
{
    /// <summary>
    /// Encapsulates a software component device.
    /// </summary>
    [DataContract(Name = "InventorySoftwareComponentDevice")]
    public class InventorySoftwareComponentDevice : InventoryDevice
    {
        /// <summary>
        /// Gets the Software Component Class ID of the device.
        /// </summary>
        [DataMember(Name = "softwareComponentClassID")]
        public string SoftwareComponentClassID { get; protected set; }
        
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="InventorySoftwareComponentDevice"/> class.
        /// </summary>
        public InventorySoftwareComponentDevice()
        { }

        /// <summary>
        /// Initializes a new instance of the <see cref="InventorySoftwareComponentDevice"/> class with specified
        /// parameters for the <see cref="SoftwareComponentClassID"/> and <see cref="Applications"/> properties.
        /// </summary>
        /// <param name="softwareComponentClassID">Software Component Class ID of the device to be exposed as the <see cref="SoftwareComponentClassID"/> property.</param>
        /// <param name="description">Device description to be exposed as the <see cref="Description"/> property.</param>
        /// <param name="applications">A collection of applications to be exposed as the <see cref="Applications"/> property.</param>
        public InventorySoftwareComponentDevice(string softwareComponentClassID, string description, List<InventoryApplication> applications) 
            : base(description, applications)
        {
            // The class ID is stored exactly as passed, with no normalization or validation.
            this.SoftwareComponentClassID = softwareComponentClassID;
        }
        #endregion
    }
}
