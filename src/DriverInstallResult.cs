using System;
using System.Runtime.Serialization;

namespace Torritix.Obviria.Update
{
    /// <summary>
    /// DriverInstallResult
    /// </summary>
    [DataContract(Name = "DriverInstallResult")]
    [Serializable]
    public class DriverInstallResult
    {
        #region DataMembers
        /// <summary>
        /// Gets the DeviceName.
        /// </summary>
        [DataMember(Name = "DeviceName")]
        public string DeviceName { get; protected set; }

        /// <summary>
        /// Gets a value indicating whether the driver restore / installation process is completed for this device .
        /// </summary>
        [DataMember(Name = "IsCompleted")]
        public bool IsCompleted { get; protected set; }


        /// <summary>
        /// Gets a value indicating whether the driver restore / installation process is successful for this device .
        /// </summary>
        [DataMember(Name = "IsInstalled")]
        public bool IsInstalled { get; protected set; }

        /// <summary>
        /// Gets a value indicating whether a system reboot is required.
        /// </summary>
        [DataMember(Name = "IsRebootRequired")]
        public bool IsRebootRequired { get; protected set; }


        #endregion DataMembers

        #region Constructors
        /// <summary>
        /// DriverInstallResult
        /// </summary>
        public DriverInstallResult()
        {

        }

        /// <summary>
        /// DriverInstallResult
        /// </summary>
        /// <param name="deviceName">DeviceName</param>
        /// <param name="isCompleted">IsCompleted</param>
        /// <param name="isInstalled">IsInstalled</param>
        /// <param name="isRebootRequired">IsRebootRequired</param>
        public DriverInstallResult(string deviceName, bool isCompleted, bool isInstalled, bool isRebootRequired)
        {
            this.DeviceName = deviceName;
            this.IsCompleted = isCompleted;
            this.IsInstalled = isInstalled;
            this.IsRebootRequired = isRebootRequired;
        }

        #endregion Constructors
    }
}
