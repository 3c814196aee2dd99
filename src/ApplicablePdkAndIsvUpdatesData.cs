using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Torritix.Obviria.Update
{
    /// <summary>
    /// Represents the result of a query for applicable updates.
    /// </summary>
    [DataContract(Name = "ApplicablePdkAndIsvUpdatesData")]
    [Serializable]
    public class ApplicablePdkAndIsvUpdatesData : OperationResult
    {
        #region DataMembers

        /// <summary>
        /// Gets the pdk updates.
        /// </summary>
        [DataMember(Name = "PdkUpdates")]
        public List<TorritixUpdatePackageInfo> PdkUpdates { get; set; }


        /// <summary>
        /// Gets the Isv Updates.
        /// </summary>
        [DataMember(Name = "IsvUpdates")]
        public List<IsvDevice> IsvUpdates { get; set; }

        #endregion DataMembers


        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ApplicablePdkAndIsvUpdatesData" /> class.
        /// </summary>
        public ApplicablePdkAndIsvUpdatesData()
        {

        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ApplicablePdkAndIsvUpdatesData" /> class.
        /// </summary>
        /// <param name="pdkUpdates">PdkUpdates.</param>
        /// <param name="isvUpdates">IsvUpdate.</param>

        public ApplicablePdkAndIsvUpdatesData(List<TorritixUpdatePackageInfo> pdkUpdates, List<IsvDevice> isvUpdates)
        {
            this.PdkUpdates = pdkUpdates;
            this.IsvUpdates = isvUpdates;
        }

        #endregion Constructors
    }
}
