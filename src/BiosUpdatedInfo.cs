using System;
using System.IO;
using System.Text;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;

namespace Torritix.Obviria.Update
{
    /// <summary>
    /// Describes a BIOS update that was applied by an application.
    /// </summary>
    [DataContract(Name = "BiosUpdatedInfo")]
    [Serializable]
    public class BiosUpdatedInfo
    {
        #region DataMembers

        /// <summary>
        /// Gets the name of the application that applied the update.
        /// </summary>
        [DataMember(Name = "ApplicationName")]
        public string ApplicationName { get; protected set; }

        /// <summary>
        /// Gets the version of the application that applied the update.
        /// </summary>
        [DataMember(Name = "ApplicationVersion")]
        public string ApplicationVersion { get; protected set; }

        /// <summary>
        /// Gets the installed BIOS version.
        /// </summary>
        [DataMember(Name = "InstalledVersion")]
        public string InstalledVersion { get; protected set; }

        /// <summary>
        /// Gets the release id of the update.
        /// </summary>
        [DataMember(Name = "ReleaseId")]
        public string ReleaseId { get; protected set; }

        /// <summary>
        /// Gets the return code of the update execution.
        /// </summary>
        [DataMember(Name = "ExecutionReturnCode")]
        public int? ExecutionReturnCode { get; protected set; }

        /// <summary>
        /// Gets the arguments the update was executed with.
        /// </summary>
        [DataMember(Name = "ExecutionArguments")]
        public string ExecutionArguments { get; protected set; }

        #endregion DataMembers

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="BiosUpdatedInfo" /> class.
        /// </summary>
        public BiosUpdatedInfo()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BiosUpdatedInfo" /> class.
        /// </summary>
        /// <param name="applicationName">The application name.</param>
        /// <param name="applicationVersion">The application version.</param>
        /// <param name="installedVersion">The installed version.</param>
        /// <param name="releaseId">The release id.</param>
        /// <param name="executionReturnCode">The execution return code.</param>
        /// <param name="executionArguments">The execution arguments.</param>
        public BiosUpdatedInfo(string applicationName, string applicationVersion, string installedVersion, string releaseId, int? executionReturnCode, string executionArguments)
        {
            this.ApplicationName = applicationName;
            this.ApplicationVersion = applicationVersion;
            this.InstalledVersion = installedVersion;
            this.ReleaseId = releaseId;
            this.ExecutionReturnCode = executionReturnCode;
            this.ExecutionArguments = executionArguments;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BiosUpdatedInfo" /> class from its json representation.
        /// </summary>
        /// <param name="json">The json string.</param>
        public BiosUpdatedInfo(string json)
        {
            using (MemoryStream stream = new MemoryStream(Encoding.Unicode.GetBytes(json)))
            {
                var serializer = new DataContractJsonSerializer(typeof(BiosUpdatedInfo));
                var info = (BiosUpdatedInfo)serializer.ReadObject(stream);
                this.ApplicationName = info.ApplicationName;
                this.ApplicationVersion = info.ApplicationVersion;
                this.InstalledVersion = info.InstalledVersion;
                this.ReleaseId = info.ReleaseId;
                this.ExecutionReturnCode = info.ExecutionReturnCode;
                this.ExecutionArguments = info.ExecutionArguments;
            }
        }

        #endregion Constructors

        /// <summary>
        /// Gets the json representation of this instance.
        /// </summary>
        /// <returns>The json string.</returns>
        public string ToJsonString()
        {
            using (MemoryStream stream = new MemoryStream())
            {
                var serializer = new DataContractJsonSerializer(typeof(BiosUpdatedInfo));
                serializer.WriteObject(stream, this);
                byte[] bytes = stream.ToArray();
                return Encoding.UTF8.GetString(bytes, 0, bytes.Length);
            }
        }
    }
}
