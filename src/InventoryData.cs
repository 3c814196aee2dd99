/*
 * Operation result that carries a device inventory object across service calls. It has an empty
 * constructor for deserialization and one that sets the inventory.
 */
using System.Runtime.Serialization;

namespace Torritix.Obviria.Update
{
    /// <summary>
    /// Encapsulates device inventory.
    /// </summary>
    [System.Serializable]
    [DataContract(Name = "InventoryData")]
    public class InventoryData : OperationResult
    {
        /// <summary>
        /// Gets a value that indicates the inventory object.
        /// </summary>
        [DataMember(Name = "Inventory")] 
        public Inventory Inventory { get; protected set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="InventoryData"/> class.
        /// </summary>
        public InventoryData()
        { }

        /// <summary>
        /// Initializes a new instance of the <see cref="InventoryData"/> class with a specified inventory.
        /// </summary>
        /// <param name="inventory">The inventory object to be set as the <see cref="Inventory"/> property.</param>
        public InventoryData(Inventory inventory)
        {
            // The base OperationResult is built through its parameterless constructor here, so
            // every base member keeps its default value.
            this.Inventory = inventory;
        }
    }
}
