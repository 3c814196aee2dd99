using System;
using System.Runtime.Serialization;

namespace Torritix.Obviria.Update
{
    /// <summary>
    /// Represent the Operating System component as reported by inventory.
    /// </summary>
    [Serializable]
    [DataContract(Name = "InventoryOperatingSystem")]
    public class InventoryOperatingSystem
    {
        /// <summary>
        /// Gets the vendor of operating system.
        /// </summary>
        [DataMember(Name = "Vendor")]
        public string Vendor { get; protected set; }

        /// <summary>
        /// Gets the architecture of operating system.
        /// </summary>
        [DataMember(Name = "Architecture")]
        public InventoryArchitecture Architecture { get; protected set; }

        /// <summary>
        /// Gets the version of operating system.
        /// </summary>
        [DataMember(Name = "Version")]
        public string Version { get; protected set; }

        /// <summary>
        /// Gets the service pack of operating system.
        /// </summary>
        [DataMember(Name = "SpVersion")]
        public string SpVersion { get; protected set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="InventoryOperatingSystem"/> class for serialization.
        /// </summary>
        public InventoryOperatingSystem() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="InventoryOperatingSystem"/> class.
        /// </summary>
        /// <param name="vendor">The vendor of the operating system.</param>
        /// <param name="architecture">The architecture of the operating system.</param>
        /// <param name="version">The version of the operating system.</param>
        /// <param name="spVersion">The service pack version of the operating system.</param>
        public InventoryOperatingSystem(string vendor, InventoryArchitecture architecture, string version, string spVersion)
        {
            Vendor = vendor;
            Architecture = architecture;
            Version = version;
            SpVersion = spVersion;
        }
    }
}
