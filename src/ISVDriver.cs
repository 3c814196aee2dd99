/*
 * Serializable pair of a driver name and version string, with explicit backing fields behind
 * read-only public properties.
 */
using System.Runtime.Serialization;

namespace Torritix.Obviria.Update
{
    /// <summary>
    /// The contract name is IsvDriver, matching the class name and not the file name, and peers
    /// rely on it when they deserialize.
    /// </summary>
    [DataContract(Name = "IsvDriver")]
    public class IsvDriver
    {
        /// <summary>
        /// Backing fields that the constructor assigns directly; the properties only read and write
        /// them.
        /// </summary>
        private string nameField;
        private string versionField;

        /// <summary>
        /// Gets the device Name.
        /// </summary>
        [DataMember(Name = "Name")]
        public string Name
        {
            get { return nameField; }
            protected set { nameField = value; }
        }

        /// <summary>
        /// Gets the device Version.
        /// </summary>
        [DataMember(Name = "Version")]
        public string Version
        {
            get { return versionField; }
            protected set { versionField = value; }
        }

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="IsvDriver"/> class.
        /// </summary>
        public IsvDriver()
        { }
        /// <summary>
        /// Initializes a new instance of the <see cref="IsvDriver"/> class with specified
        /// parameters for the properties.
        /// </summary>
        /// <param name="name">Device Name.</param>
        /// <param name="version">device Version.</param>
        public IsvDriver(string name, string version)
        {
            // Values are stored as given, with no validation of the version format.
            this.nameField = name;
            this.versionField = version;
        }

        #endregion
    }
}
