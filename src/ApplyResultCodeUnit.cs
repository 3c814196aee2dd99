using System;
using System.Linq;

namespace Torritix.Obviria.Update
{
    /// <summary>
    /// Represents the result of an attempt to apply an update.
    /// </summary>
    public struct ApplyResultCodeUnit
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ApplyResultCodeUnit" /> class.
        /// </summary>
        /// <param name="value">The extensible result code.</param>
        public ApplyResultCodeUnit(ExtensibleApplyResultCode value)
        {
            this._Value = value;
        }

        /// <summary>
        /// Provides a hash code so that sets/dictionaries will function as intended.
        /// </summary>
        /// <returns>The hash value.</returns>
        public override int GetHashCode()
        {
            return _Value.GetHashCode();
        }

        /// <summary>
        /// Provides an object comparison so that sets/dictionaries will function as intended.
        /// </summary>
        /// <param name="obj">The object.</param>
        /// <returns>The comparison result.</returns>
        public override bool Equals(object obj)
        {
            if (obj is ApplyResultCodeUnit)
            {
                var that = (ApplyResultCodeUnit)obj;

                return this._Value == that._Value;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Gets whether the package is considered to be installed.
        /// </summary>
        /// <value><c>true</c> is the package is installed; <c>false</c> if not.</value>
        public bool IsPackageInstalled
        {
            get
            {
                // Performance is important, please do not reference collection object.
                return _Value == ExtensibleApplyResultCode.Succeeded || _Value == ExtensibleApplyResultCode.RequiresReboot || _Value == ExtensibleApplyResultCode.RebootingSystem;
            }
        }

        /// <summary>
        /// Gets whether the reboot is required.
        /// </summary>
        /// <value><c>true</c> is a system reboot is required; <c>false</c> if not.</value>
        public bool IsRebootRequired
        {
            get
            {
                // Performance is important, please do not reference collection object.
                return _Value == ExtensibleApplyResultCode.RequiresReboot || _Value == ExtensibleApplyResultCode.RebootingSystem;
            }
        }

        /// <summary>
        /// Gets whether the apply operation failed.
        /// </summary>
        /// <value><c>true</c> is the apply operation failed; <c>false</c> it not.</value>
        public bool IsFailed
        {
            get
            {
                // Performance is important, please do not reference collection object.
                return _Value == ExtensibleApplyResultCode.ExitedWithErrors ||
                       _Value == ExtensibleApplyResultCode.Failed ||
                       _Value == ExtensibleApplyResultCode.FileNotFound ||
                       _Value == ExtensibleApplyResultCode.InvalidChecksum ||
                       _Value == ExtensibleApplyResultCode.InvalidDigitalSignature ||
                       _Value == ExtensibleApplyResultCode.InvalidFileSize ||
                       _Value == ExtensibleApplyResultCode.MissingDependency ||
                       _Value == ExtensibleApplyResultCode.NotApplicable ||
                       _Value == ExtensibleApplyResultCode.IncorrectBIOSPassword ||
                       _Value == ExtensibleApplyResultCode.PowerAdapterRequired ||
                       _Value == ExtensibleApplyResultCode.BIOSPasswordRequired ||
                       _Value == ExtensibleApplyResultCode.DownloadFailed;
            }
        }

        /// <summary>
        /// Gets whether the package update was interrupted by conference call.
        /// </summary>
        /// <value><c>true</c> if interrupted by conference call; <c>false</c> if not.</value>
        public bool IsInterruptedByConferenceCall
        {
            get
            {
                // Performance is important, please do not reference collection object.
                return _Value == ExtensibleApplyResultCode.ConferenceCallInProgress;
            }
        }

        
        /// <summary>
        /// Gets whether the package update was interrupted by user activity.
        /// </summary>
        /// <value><c>true</c> if interrupted by user activity; <c>false</c> if not.</value>
        public bool IsInterruptedByUserActivity
        {
            get
            {
                // Performance is important, please do not reference collection object.
                return _Value == ExtensibleApplyResultCode.ConferenceCallInProgress ||
                       _Value == ExtensibleApplyResultCode.WindowsUpdateInProgress;
            }
        }

        /// <summary>
        /// Performs a conversion from instances of this class to the extensible type.
        /// </summary>
        /// <param name="resultCodeUnit">The result code unit.</param>
        /// <returns>The extensible result code.</returns>
        public static explicit operator ExtensibleApplyResultCode(ApplyResultCodeUnit resultCodeUnit) { return resultCodeUnit._Value; }

        /// <summary>
        /// Performs a conversion from the extensible type to instances of this class to the extensible type.
        /// </summary>
        /// <param name="resultCode">The extensible result code.</param>
        /// <returns>The result code unit.</returns>
        public static explicit operator ApplyResultCodeUnit(ExtensibleApplyResultCode resultCode) { return new ApplyResultCodeUnit(resultCode); }

        /// <summary>
        /// Performs an equality comparison.
        /// </summary>
        /// <param name="left">The left side of the comparison.</param>
        /// <param name="right">The right side of the comparison.</param>
        /// <returns>Result.</returns>
        public static bool operator ==(ApplyResultCodeUnit left, ApplyResultCodeUnit right) { return left.Equals(right); }

        /// <summary>
        /// Performs an inequality comparison.
        /// </summary>
        /// <param name="left">The left side of the comparison.</param>
        /// <param name="right">The right side of the comparison.</param>
        /// <returns>Result.</returns>
        public static bool operator !=(ApplyResultCodeUnit left, ApplyResultCodeUnit right) { return !left.Equals(right); }

        /// <summary>
        /// Value.
        /// </summary>
        readonly ExtensibleApplyResultCode _Value;
    }
}
