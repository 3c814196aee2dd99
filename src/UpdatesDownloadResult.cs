using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Torritix.Obviria.Update
{
    /// <summary>
    /// Represents updates download result.
    /// </summary>
    [Serializable]
    [DataContract(Name = "UpdatesDownloadResult")]
    public class UpdatesDownloadResult : OperationResult
    {
        /// <summary>
        /// Gets file which is being downloaded.
        /// </summary>
        [DataMember(Name = "UpdateComponentDownloadResultList")]
        public List<UpdateComponentDownloadResult> UpdateComponentDownloadResultList { get; protected set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="UpdatesDownloadResult"/> class for serialization.
        /// </summary>
        public UpdatesDownloadResult() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="UpdatesDownloadResult"/> class.
        /// </summary>
        /// <param name="updateComponentDownloadResultList">The update component download results.</param>
        public UpdatesDownloadResult(List<UpdateComponentDownloadResult> updateComponentDownloadResultList)
        {
            UpdateComponentDownloadResultList = updateComponentDownloadResultList;
        }
    }
}
