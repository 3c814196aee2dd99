/*
 * Operation result listing updates that are pending installation. It also records the application
 * that asked and, optionally, the catalog the list came from. The empty constructor serves
 * deserialization, and the other stores all three values as given.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Torritix.Obviria.Update
{
    /// <summary>
    /// Encapsulates the results of a PendingInstall Scan.
    /// </summary>
    [Serializable]
    [DataContract(Name = "PendingInstallUpdatesData")]
    public class PendingInstallUpdatesData : OperationResult
    {
        /// <summary>
        /// Gets a collection of update information describing Pending Install updates for the system.
        /// </summary>
        [DataMember(Name = "PendingInstallUpdates")]
        public List<TorritixUpdatePackageInfo> PendingInstallUpdates { get; protected set; }

        /// <summary>
        /// Gets application information.
        /// </summary>
        [DataMember(Name = "ApplicationInfo")]
        public ApplicationInfo ApplicationInfo { get; protected set; }

        /// <summary>
        /// Gets CatalogSource
        /// </summary>
        [DataMember(Name = "CatalogSource")]
        public Uri CatalogSource { get; protected set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="PendingInstallUpdatesData"/> class.
        /// </summary>
        public PendingInstallUpdatesData()
        { }

        /// <summary>
        /// Initializes a new instance of the <see cref="PendingInstallUpdatesData"/> class with a specified collection of update information.
        /// </summary>
        /// <param name="pendingInstallUpdates">An enumerable collection of update information describing the applicable components.</param>
        /// <param name="applicationInfo">Application Information</param>
        /// <param name="catalogUri">The catalog URI</param>
        public PendingInstallUpdatesData(ApplicationInfo applicationInfo, List<TorritixUpdatePackageInfo> pendingInstallUpdates, Uri catalogUri = null)
        {
            // The application info is stored directly, and the class does not check it for null.
            this.ApplicationInfo = applicationInfo;
            PendingInstallUpdates = pendingInstallUpdates;
            // catalogUri defaults to null, so results built without a catalog source carry a null
            // CatalogSource.
            CatalogSource = catalogUri;
        }
    }
}
