using System.Runtime.Serialization;

namespace Torritix.Obviria.Update
{
    /// <summary>
    /// Represents the result of a query for applying driver restores.
    /// </summary>
    [DataContract(Name = "DriverRestoreApplyResult")]
    [System.Serializable]
    public class DriverRestoreApplyResult : ApplyOperationResult
    {
        #region DataMembers

        /// <summary>
        /// Gets the restore creation date.
        /// </summary>
        [DataMember(Name = "CreateDate")]
        public System.DateTime CreateDate { get; protected set; }

        /// <summary>
        /// Gets the restore result of each driver.
        /// </summary>
        [DataMember(Name = "UpdatedDriverList")]
        public System.Collections.Generic.List<DriverInstallResult> UpdatedDriverList { get; protected set; }

        #endregion DataMembers

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="DriverRestoreApplyResult" /> class.
        /// </summary>
        public DriverRestoreApplyResult()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DriverRestoreApplyResult" /> class.
        /// </summary>
        /// <param name="createDate">the restore creation date</param>
        /// <param name="updatedDriverList">the restore result</param>
        /// <param name="isRebootRequired">the reboot consent</param>
        public DriverRestoreApplyResult(System.DateTime createDate, 
                                        System.Collections.Generic.List<DriverInstallResult> updatedDriverList,
                                        bool isRebootRequired) : base(isRebootRequired)
        {
            this.CreateDate = createDate;

            this.UpdatedDriverList = updatedDriverList;
        }

        #endregion Constructors
    }
}
