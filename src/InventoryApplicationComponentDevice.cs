/*
 * Inventory entry that identifies an application component by its package family name, serialized
 * under the lower-case member name packageFamilyName. The description and applications are handled
 * by the InventoryDevice base. The empty constructor is used by deserialization; the other passes
 * description and applications to the base and stores the name.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Torritix.Obviria.Update
{
    /// <summary>
    /// Encapsulates an ApplicationComponent device on Metro platform
    /// </summary>
    [DataContract(Name = "InventoryApplicationComponentDevice")]
    public class InventoryApplicationComponentDevice : InventoryDevice
    {
        /// <summary>
        /// Gets the package family name of the component.
        /// </summary>
        [DataMember(Name = "packageFamilyName")]
        public string PackageFamilyName { get; protected set; }
        
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="InventoryApplicationComponentDevice"/> class.
        /// </summary>
        public InventoryApplicationComponentDevice()
        { }

        /// <summary>
        /// Initializes a new instance of the <see cref="InventoryApplicationComponentDevice"/> class with specified
        /// parameters for the <see cref="InventoryApplicationComponentDevice"/> and <see cref="Applications"/> properties.
        /// </summary>
        /// <param name="packageFamilyName">Package Family Name to be exposed as the <see cref="PackageFamilyName"/> property.</param>
        /// <param name="description">Device description to be exposed as the <see cref="Description"/> property.</param>
        /// <param name="applications">A collection of applications to be exposed as the <see cref="Applications"/> property.</param>
        public InventoryApplicationComponentDevice(string packageFamilyName, string description, List<InventoryApplication> applications)
            : base(description, applications)
        {
            // The name is stored as given, with no check for null, empty or format, and peers must
            // read it under the contract name packageFamilyName.
            PackageFamilyName = packageFamilyName;
        }
        #endregion
    }
}
