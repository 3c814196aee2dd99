using System;
using System.Runtime.Serialization;

namespace Torritix.Obviria.Update
{
    /// <summary>
    /// Represent the system identifier.
    /// </summary>
    [Serializable]
    [DataContract(Name = "InventorySystem")]
    public class InventorySystem
    {
        /// <summary>
        /// Gets the system Id.
        /// </summary>
        [DataMember(Name = "SystemId")]
        public string SystemId { get; protected set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="InventorySystem"/> class for serialization.
        /// </summary>
        public InventorySystem() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="InventorySystem"/> class.
        /// </summary>
        /// <param name="systemId">The system identifier.</param>
        public InventorySystem(string systemId)
        {
            SystemId = systemId;
        }
    }
}
