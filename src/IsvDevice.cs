using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Torritix.Obviria.Update
{
    /// <summary>
    /// Stores Isv device information.
    /// </summary>
    [DataContract(Name = "IsvDevice")]
    public class IsvDevice
    {
        /// <summary>
        /// Gets or sets the name of the device that shows up in the QA application and Isv driver manifest.
        /// </summary>
        [DataMember(Name = "Name")]
        public string Name { get; protected set; }

        /// <summary>
        /// Gets or sets the original component id of the device that has the Isv driver.
        /// </summary>
        [DataMember(Name = "ComponentID")]
        public uint ComponentId { get; protected set; }

        /// <summary>
        /// Gets or sets the Isv driver information.
        /// </summary>
        [DataMember(Name = "Driver")]
        public IsvDriver Driver { get; protected set; }

        /// <summary>
        /// Gets or sets the associated updates for this device.
        /// </summary>
        [DataMember(Name = "Updates")]
        public TorritixUpdatePackageInfo[] Updates { get; protected set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="IsvDevice"/> class for serialization.
        /// </summary>
        public IsvDevice() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="IsvDevice"/> class.
        /// </summary>
        /// <param name="componentId">The original component id of the device that has the Isv driver.</param>
        /// <param name="deviceName">The name of the device.</param>
        /// <param name="driver">The Isv driver information.</param>
        /// <param name="updates">The list of updates applicable</param>
        /// <param name="packageVersion">The device package version</param>
        /// <param name="inventoryCollectorPackageVersion">The inventory collector package version</param>
        public IsvDevice(uint componentId, string deviceName, IsvDriver driver, TorritixUpdatePackageInfo[] updates, string packageVersion = "", string inventoryCollectorPackageVersion = "")
        {
            this.ComponentId = componentId;
            this.Name = deviceName;
            this.Driver = driver;
            this.Updates = updates;
        }

        /// <summary>
        /// Replaces the device updates that are accompany to given device.
        /// </summary>
        /// <param name="deviceUpdates">The given updates.</param>
        public void ReplaceUpdates(IEnumerable<TorritixUpdatePackageInfo> deviceUpdates)
        {
            Updates = deviceUpdates as TorritixUpdatePackageInfo[] ?? deviceUpdates?.ToArray();
        }

        #region Overrides

        /// <summary>
        /// Gets the hash code for the this object instance.
        /// </summary>
        /// <returns>A 32-bit signed integer that is the hash code for this instance.</returns>
        public override int GetHashCode()
        {
            if (this.Driver == null)
            {
                return CombineHashCode(Name, ComponentId);
            }

            return CombineHashCode(Name, ComponentId, Driver.Name, Driver.Version);
        }

        /// <summary>
        /// Returns a value indicating whether the specified <see cref="System.Object"/> instance is equal to this instance.
        /// </summary>
        /// <param name="obj">An <see cref="System.Object"/> instance to compare with this instance.</param>
        /// <returns>true if the value of the obj parameter is equal to this instance; otherwise, false.</returns>
        public override bool Equals(object obj)
        {
            if (obj == this)
            {
                return true;
            }

            if (this.Driver == null)
            {
                var comparand2 = obj as IsvDevice;
                return comparand2 != null && comparand2.Name == this.Name && comparand2.ComponentId == ComponentId && comparand2.Driver == null;
            }

            var comparand = obj as IsvDevice;
            return comparand != null && comparand.Name == this.Name && comparand.ComponentId == ComponentId && comparand.Driver != null && comparand.Driver.Name == this.Driver.Name && comparand.Driver.Version == this.Driver.Version;
        }

        /// <summary>
        /// Combines multiple hash code into one using <i>exclusive or</i> operator.
        /// </summary>
        /// <param name="objarrProperty">Parameter collection containing hash code of individual objects.</param>
        /// <returns>The resultant combined hash code.</returns>
        private int CombineHashCode(params object[] objarrProperty)
        {
            return (from item in objarrProperty where item != null select item).Aggregate(0, (hash, item) => hash ^ item.GetHashCode());
        }

        #endregion
    }
}
