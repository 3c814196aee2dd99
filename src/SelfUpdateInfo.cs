/*
 * Describes self-update packages. Each SelfUpdateInfo pairs a release identifier with the
 * arguments used to run that package. SelfUpdateInfoList holds them and can be built directly from
 * JSON through DataContractJsonSerializer, which matches the contract names ReleaseId,
 * ExecutionArguments and SelfUpdatePackages. The parameterless constructors serve deserialization.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Torritix.Obviria.Update
{
    /// <summary>
    /// Encapsulates the information about the Updates
    /// </summary>
    [System.Serializable]
    [DataContract(Name = "SelfUpdateInfo")]
    public class SelfUpdateInfo
    {
        /// <summary>
        /// Leaves both properties null; deserialization fills them.
        /// </summary>
        public SelfUpdateInfo()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SelfUpdateInfo"/> class with the parameters
        /// </summary>
        /// <param name="releaseId">Corresponds to ReleaseId of the Packages</param>
        /// <param name="executionArguments">Arguments that are used to execute the package corresponding to the ReleaseId</param>
        public SelfUpdateInfo(string releaseId, string executionArguments)
        {
            // Both strings are stored without validation.
            ReleaseId = releaseId;
            ExecutionArguments = executionArguments;
        }

        /// <summary>
        /// Gets the Version of the Package
        /// </summary>
        [DataMember(Name = "ReleaseId")]
        public string ReleaseId { get; protected set; }

        /// <summary>
        /// Gets the Arguments used to execute the Package
        /// </summary>
        [DataMember(Name = "ExecutionArguments")]
        public string ExecutionArguments { get; protected set; }
    }


    /// <summary>
    /// Encapsulates a list of SelfUpdate Packages
    /// </summary>
    [DataContract(Name = "SelfUpdateInfoList")]
    public class SelfUpdateInfoList
    {
        /// <summary>
        /// Leaves SelfUpdatePackages null until deserialization or another constructor sets it.
        /// </summary>
        public SelfUpdateInfoList()
        {
        }

        /// <summary>
        /// Initializes a new instance of a <see cref="SelfUpdateInfoList"/> with the parameters
        /// </summary>
        /// <param name="selfUpdatePackages">List of Self Update Packages</param>
        public SelfUpdateInfoList(List<SelfUpdateInfo> selfUpdatePackages)
        {
            // The caller's list is stored by reference, not copied.
            SelfUpdatePackages = selfUpdatePackages;
        }

        /// <summary>
        /// Initializes a new instance of a <see cref="SelfUpdateInfoList"/> with the parameters
        /// </summary>
        /// <param name="json">JSON format data</param>
        public SelfUpdateInfoList(string json)
        {
            // Encodes the text as UTF-16 bytes with Encoding.Unicode so the serializer can read it
            // from a stream; a null json string throws here.
            using (System.IO.MemoryStream memoryStream = new System.IO.MemoryStream(System.Text.Encoding.Unicode.GetBytes(json)))
            {
                System.Runtime.Serialization.Json.DataContractJsonSerializer serialiser = new System.Runtime.Serialization.Json.DataContractJsonSerializer(typeof(SelfUpdateInfoList));
                // Malformed JSON throws SerializationException out of this constructor. A JSON
                // object without SelfUpdatePackages leaves the list null.
                SelfUpdateInfoList selfUpdateInfoList = (SelfUpdateInfoList)serialiser.ReadObject(memoryStream);
                // A temporary instance is deserialized and only its list is copied into this one.
                SelfUpdatePackages = selfUpdateInfoList.SelfUpdatePackages;
            }
        }

        /// <summary>
        /// Gets the list of SelfUpdatePackages
        /// </summary>
        [DataMember(Name = "SelfUpdatePackages")]
        public List<SelfUpdateInfo> SelfUpdatePackages { get; protected set; }
    }
}
