/*
 * Operation result that reports one flag, whether the Torritix catalog is supported, across
 * service calls.
 */
using System.Runtime.Serialization;

namespace Torritix.Obviria.Update
{
    /// <summary>
    /// Encapsulates whether the Torritix Catalog is in the expected format or not.
    /// </summary>
    [System.Serializable]
    [DataContract(Name = "IsTorritixCatalogSupportedResult")]
    public class IsTorritixCatalogSupportedResult : OperationResult
    {
        /// <summary>
        /// Gets a value that indicates if the Torritix Catalog is supported.
        /// </summary>
        [DataMember(Name = "IsTorritixCatalogSupported")]
        public bool IsTorritixCatalogSupported { get; protected set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="IsTorritixCatalogSupportedResult"/> class.
        /// </summary>
        public IsTorritixCatalogSupportedResult()
        { }

        /// <summary>
        /// Initializes a new instance of the <see cref="IsTorritixCatalogSupportedResult"/> class with a specified catalog support indicator.
        /// </summary>
        /// <param name="isTorritixCatalogSupported">Object indicating whether the Torritix Catalog is supported.</param>
        public IsTorritixCatalogSupportedResult(bool isTorritixCatalogSupported)
        {
            // The base OperationResult is built through its parameterless constructor, so only
            // this flag is set here.
            IsTorritixCatalogSupported = isTorritixCatalogSupported;
        }
    }
}
