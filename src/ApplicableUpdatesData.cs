using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Torritix.Obviria.Update
{
    /// <summary>
    /// Represents the result of a query for applicable updates.
    /// </summary>
    [DataContract(Name = "ApplicableUpdatesData")]
    [Serializable]
    public class ApplicableUpdatesData : OperationResult
    {
        #region DataMembers

        /// <summary>
        /// Gets the pdk updates.
        /// </summary>
        [DataMember(Name = "PdkUpdates")]
        public List<TorritixUpdatePackageInfo> PdkUpdates { get; protected set; }

        #endregion DataMembers

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ApplicableUpdatesData" /> class.
        /// </summary>
        public ApplicableUpdatesData()
        {

        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ApplicableUpdatesData" /> class.
        /// </summary>
        /// <param name="pdkUpdates">PdkUpdates.</param>

        public ApplicableUpdatesData(List<TorritixUpdatePackageInfo> pdkUpdates)
        {
            this.PdkUpdates = pdkUpdates;
        }

        #endregion Constructors
    }
}
