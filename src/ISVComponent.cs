using System;
using System.Runtime.Serialization;

namespace Torritix.Obviria.Update
{
    /// <summary>
    /// Represents an Independent Software Vendor component.
    /// </summary>
    [Serializable]
    [DataContract(Name = "ISVComponent")]
    public class ISVComponent
    {
        /// <summary>
        /// Gets the Id of the vendor component.
        /// </summary>
        [DataMember(Name = "Id")]
        public string Id { get; protected set; }

        /// <summary>
        /// Gets the description of the vendor component.
        /// </summary>
        [DataMember(Name = "Description")]
        public string Description { get; protected set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="ISVComponent"/> class for serialization.
        /// </summary>
        public ISVComponent() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="ISVComponent"/> class.
        /// </summary>
        /// <param name="id">The Id of the vendor component.</param>
        /// <param name="description">The description of the vendor component.</param>
        public ISVComponent(string id, string description)
        {
            Id = id;
            Description = description;
        }
    }
}
