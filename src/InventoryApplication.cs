using System;
using System.Runtime.Serialization;

namespace Torritix.Obviria.Update
{
    /// <summary>
    /// Represents an application with version number captured during inventory.
    /// </summary>
    [Serializable]
    [DataContract(Name = "InventoryApplication")]
    public class InventoryApplication
    {
        /// <summary>
        /// Gets or sets type of component.
        /// </summary>
        [DataMember(Name = "ComponentType")]
        public ComponentType ComponentType { get; protected set; }

        /// <summary>
        /// Gets or sets the vendor version of the Software.
        /// </summary>
        [DataMember(Name = "Version")]
        public string Version { get; protected set; }

        /// <summary>
        /// Gets or sets the Torritix version of the Software.
        /// </summary>
        [DataMember(Name = "PackageVersion")]
        public string PackageVersion { get; protected set; }

        /// <summary>
        /// Gets or sets the description of the Software.
        /// </summary>
        [DataMember(Name = "Description")]
        public string Description { get; protected set; }

        /// <summary>
        /// Gets or sets the Inbox driver, used to match IsvDriverVersion capability in the system manifest platform.
        /// </summary>
        [DataMember(Name = "InboxDriver")]
        public string InboxDriver { get; protected set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="InventoryApplication"/> class for serialization.
        /// </summary>
        public InventoryApplication() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="InventoryApplication"/> class.
        /// </summary>
        /// <param name="componentType">The component type like Firmware, Driver etc.</param>
        /// <param name="version">The version of the application obtained during inventory.</param>
        /// <param name="packageVersion">The package version (Torritix version) of the application.(Same as version if not available)</param>
        /// <param name="description">The description of the application.</param>
        /// <param name="inboxDriver">The Inbox driver of the application.This matches the IsvDriverVersion capability in</param>
        public InventoryApplication(ComponentType componentType, string version, string packageVersion, string description, string inboxDriver)
        {
            ComponentType = componentType;
            Version = version;
            PackageVersion = string.IsNullOrWhiteSpace(packageVersion) ? version : packageVersion;
            Description = description;
            InboxDriver = inboxDriver;
        }
    }
}
