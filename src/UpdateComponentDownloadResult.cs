/*
 * Reports how the download of one update package ended, pairing a DownloadResultCode with the
 * package it belongs to.
 */
using System.Runtime.Serialization;
using System.Diagnostics.CodeAnalysis;
using Torritix.Obviria.FrameworkCore;

namespace Torritix.Obviria.Update
{
    [DataContract(Name = "UpdateComponentDownloadResult")]
    public class UpdateComponentDownloadResult
    {
        [DataMember(Name = "Code")]
        public DownloadResultCode Code { get; protected set; }

        [DataMember(Name = "UpdateComponent")]
        public TorritixUpdatePackageInfo UpdateComponent { get; protected set; }

        /// <summary>
        /// The package reference is stored as given, so the result points at the same object the
        /// caller passed.
        /// </summary>
        public UpdateComponentDownloadResult(DownloadResultCode code, TorritixUpdatePackageInfo updateComponent)
        {
            this.Code = code;
            this.UpdateComponent = updateComponent;
        }
    }
}
