using System;
using System.Collections.Generic;
using System.IO;
using System.ServiceModel;
using System.Runtime.Serialization;
using Serialize.Linq.Nodes;

namespace Torritix.Obviria.Update
{
    /// <summary>
    /// Contains various hash types used by hash algorithms.
    /// </summary>
    [Serializable]
    [DataContract(Name = "HashAlogrithm")]
    public enum HashAlgorithm
    {
        [EnumMember(Value = "Md5")]
        Md5,
        [EnumMember(Value = "Sha1")]
        Sha1,
        [EnumMember(Value = "Sha256")]
        Sha256,
        [EnumMember(Value = "Sha384")]
        Sha384,
        [EnumMember(Value = "Sha512")]
        Sha512
    }

    /// <summary>
    /// Contains various states when downloading updates.
    /// </summary>
    [DataContract(Name = "DownloadResultCode")]
    public enum DownloadResultCode
    {
        [EnumMember(Value = "Pending")]
        Pending = -1,
        [EnumMember(Value = "Succeeded")]
        Succeeded = 0,
        [EnumMember(Value = "Downloading")]
        Downloading = 1,
        [EnumMember(Value = "Failed")]
        Failed = 2,
        [EnumMember(Value = "FileNotFound")]
        FileNotFound = 3,
        [EnumMember(Value = "InvalidDigitalSignature")]
        InvalidDigitalSignature = 4,
        [EnumMember(Value = "InvalidChecksum")]
        InvalidChecksum = 5,
        [EnumMember(Value = "ConferenceCallInProgress")]
        ConferenceCallInProgress = 6,
        [EnumMember(Value = "WindowsUpdateInProgress")]
        WindowsUpdateInProgress = 7,
        [EnumMember(Value = "InvalidFileSize")]
        InvalidFileSize = 8,
        // Raised when the unsuccessful download of an update with the BIOSC parameter is due to incorrect password provided.
        [EnumMember(Value = "BIOSPasswordRequired")]
        BIOSPasswordRequired = 9,
    }

    /// <summary>
    /// Contains various state when applying updates.
    /// </summary>
    [Serializable]
    [DataContract(Name = "ApplyResultCode")]
    public enum ApplyResultCode
    {
        [EnumMember(Value = "Pending")]
        Pending = -1,
        [EnumMember(Value = "Succeeded")]
        Succeeded = 0,
        [EnumMember(Value = "ExitedWithErrors")]
        ExitedWithErrors = 1,
        [EnumMember(Value = "Failed")]
        Failed = 2,
        [EnumMember(Value = "RebootingSystem")]
        RebootingSystem = 3,
        [EnumMember(Value = "RequiresReboot")]
        RequiresReboot = 4,
        [EnumMember(Value = "NotApplicable")]
        NotApplicable = 5,
        [EnumMember(Value = "MissingDependency")]
        MissingDependency = 6,
        [EnumMember(Value = "FileNotFound")]
        FileNotFound = 7,
        [EnumMember(Value = "InvalidDigitalSignature")]
        InvalidDigitalSignature = 8,
        [EnumMember(Value = "InvalidChecksum")]
        InvalidChecksum = 9,
        [EnumMember(Value = "PowerAdapterRequired")]
        PowerAdapterRequired = 10,
        [EnumMember(Value = "BitLockerAndTpmInUse")]
        BitLockerAndTpmInUse = 11,
        [EnumMember(Value = "Cancelled")]
        Cancelled = 12,
        [EnumMember(Value = "PendingSelfUpdate")]
        PendingSelfUpdate = 13
    }

    /// <summary>
    /// Contains various state when applying updates.
    /// </summary>
    public enum ExtensibleApplyResultCode
    {
        Pending = -1,
        Succeeded,
        ExitedWithErrors,
        Failed,
        RebootingSystem,
        RequiresReboot,
        NotApplicable,
        MissingDependency,
        FileNotFound,
        InvalidDigitalSignature,
        InvalidChecksum,
        PowerAdapterRequired,
        BitLockerAndTpmInUse,
        Cancelled,
        PendingSelfUpdate,
        /// <summary>
        /// Raised when applying an update with the BIOSC parameter, down due to incorrect password provided.
        /// </summary>
        IncorrectBIOSPassword = 14,
        ConferenceCallInProgress,
        WindowsUpdateInProgress,
        InvalidFileSize,
        DownloadFailed,
        BIOSPasswordRequired,
        UnknownCode = Int32.MaxValue
    }

    /// <summary>
    /// Contains various password states.
    /// </summary>
    [Serializable]
    [DataContract(Name = "BiosPasswordStatus")]
    public enum BiosPasswordStatus
    {
        [EnumMember(Value = "Unknown")]
        Unknown,
        [EnumMember(Value = "PasswordSet")]
        PasswordSet,
        [EnumMember(Value = "PasswordNotSet")]
        PasswordNotSet,
        [EnumMember(Value = "NotApplicable")]
        NotApplicable
    }

    /// <summary>
    /// Contains various protection states.
    /// </summary>
    [Serializable]
    [DataContract(Name = "BitLockerProtection")]
    public enum BitLockerProtection
    {
        [EnumMember(Value = "On")]
        On,
        [EnumMember(Value = "Off")]
        Off,
        [EnumMember(Value = "Unavailable")]
        Unavailable,
        [EnumMember(Value = "NotApplicable")]
        NotApplicable
    }

    /// <summary>
    /// Contains various component types.
    /// </summary>
    [Serializable]
    [DataContract(Name = "EventComponentType")]
    public enum EventComponentType
    {
        [EnumMember(Value = "BIOS")]
        BIOS = 1,
        [EnumMember(Value = "Driver")]
        Driver,
        [EnumMember(Value = "Firmware")]
        Firmware,
        [EnumMember(Value = "Application")]
        Application,
        [EnumMember(Value = "Utility")]
        Utility
    }

    [Serializable]
    [DataContract(Name = "EventType")]
    public enum EventType
    {
        [EnumMember(Value = "UpdateComplete")]
        UpdateComplete = 0,
        [EnumMember(Value = "UpdateFailed")]
        UpdateFailed,
        [EnumMember(Value = "BIOSUpdated")]
        BiosUpdated
    }


    /// <summary>
    /// Describes the current state of an operation.
    /// </summary>
    [Serializable]
    [DataContract(Name = "ProgressStage")]
    public enum ProgressStage
    {
        [EnumMember(Value = "NotStarted")]
        NotStarted = 0,
        [EnumMember(Value = "CheckingUpdatingComponents")]
        CheckingUpdatingComponents = 1,
        [EnumMember(Value = "Scanning")]
        Scanning = 2,
        [EnumMember(Value = "CheckingForUpdates")]
        CheckingForUpdates = 3,
        [EnumMember(Value = "Downloading")]
        Downloading = 4,
        [EnumMember(Value = "ExtractingAdrCab")]
        ExtractingAdrCab = 5,
        [EnumMember(Value = "ValidatingAdrCab")]
        ValidatingAdrCab = 6,
        [EnumMember(Value = "CreatingSystemRestore")]
        CreatingSystemRestore = 7,
        [EnumMember(Value = "Applying")]
        Applying = 8
    }

    /// <summary>
    /// Specifies CPU architecture of a package update.
    /// </summary>
    [Serializable]
    [DataContract(Name = "Architecture")]
    public enum InventoryArchitecture
    {
        [EnumMember(Value = "Undefined")]
        Undefined = 0,
        [EnumMember(Value = "x86")]
        x86 = 1,
        [EnumMember(Value = "x64")]
        x64 = 2
    }

    [Serializable]
    [DataContract(Name = "Criticality")]
    public enum Criticality
    {
        [EnumMember(Value = "Undefined")]
        Undefined = 0,
        [EnumMember(Value = "Recommended")]
        Recommended = 1,
        [EnumMember(Value = "Urgent")]
        Urgent = 2,
        [EnumMember(Value = "Optional")]
        Optional = 3,
        [EnumMember(Value = "Urgent-Security Fix")]
        Security = 4
    }

    [Serializable]
    [DataContract(Name = "LogFormat")]
    public enum LogFormat
    {
        [EnumMember(Value = "Xml")]
        Xml
    }

    [Serializable]
    [DataContract(Name = "PackageType")]
    public enum PackageType
    {
        [EnumMember(Value = "Plain")]
        Plain = 0,

        [EnumMember(Value = "Zipped")]
        Zipped = 1
    }

    /// <summary>
    /// Represents the WCF service contract for the Update service.
    /// </summary>
    [ServiceContract(Namespace = "Torritix.Update")]
    [ServiceShell.ServiceModel.BindingBehavior(TransferMode.Streamed)]
    public interface IUpdate
    {
        [OperationContract(Name = "InitSecurity")]
        void InitSecurity(string mainModuleName, long initialSequence);

        [OperationContract(Name = "GetActivityLog")]
        Stream GetActivityLog(ApplicationInfo applicationInfo, TimeRange timeRange, Language language, LogFormat logFormat = LogFormat.Xml, PackageType packageType = PackageType.Plain);

        /// <summary>
        /// Gets zipped/unzipped log package.
        /// </summary>
        /// <param name="packageType">Type of the package.</param>
        /// <returns>Stream.</returns>
        [OperationContract(Name = "GetLogPackage")]
        Stream GetLogPackage(PackageType packageType = PackageType.Zipped);

        /// <summary>
        /// Asynchronously reads system inventory data in the form of XML document and returns an identifier corresponding to the inventory task.
        /// </summary>
        /// <param name="applicationInfo">Application information.</param>
        /// <returns>An identifier corresponding to the inventory read operation.</returns>
        [OperationContract(Name = "GetInventoryData")]
        Guid GetInventoryData(ApplicationInfo applicationInfo);

        [OperationContract(Name = "GetUpdateHistory")]
        Stream GetUpdateHistory(ApplicationInfo applicationInfo);

        [OperationContract(Name = "GetLastCheck")]
        DateTime GetLastCheck(ApplicationInfo applicationInfo);

        [OperationContract(Name = "GetLastUpdate")]
        DateTime GetLastUpdate(ApplicationInfo applicationInfo);

        /// <summary>
        /// Asynchronously reads updates applicable to the system and returns an identifier corresponding to the query task.
        /// </summary>
        /// <param name="extendedResults">Whether to return basic update components data (false) or full update components data (true)</param>
        /// <param name="overrideState">Whether to return updates that are installed and require a reboot, should be reapplied.</param>
        /// <param name="applicationInfo">Application information.</param>
        /// <param name="filter">A filter for filtering updates. Only updates that satisfy the filter criteria will be returned.</param>
        /// <param name="proxyInfo">Proxy server information for network traffic.</param>
        /// <param name="catalogLocation">Location of the catalog.</param>
        /// <param name="extendedParameters">
        /// A dictionary object for providing extended parameters. The following parameters are
        /// supported:
        /// <list type="table">
        ///     <listheader>
        ///         <term>Parameter</term>
        ///         <term>Type</term>
        ///         <term>Description</term>
        ///     </listheader>
        ///     <item>
        ///         <term>IncludeIsvUpdates</term>
        ///         <term><c>bool</c></term>
        ///         <term>Whether or not to include ISV updates in the result set</term>
        ///     </item>
        /// </list>
        /// </param>
        /// <returns>An identifier corresponding to the query operation.</returns>
        [OperationContract(Name = "GetApplicableUpdatesData")]
        Guid GetApplicableUpdatesData(ApplicationInfo applicationInfo, ExpressionNode filter = null, ProxyInfo proxyInfo = null,
            Uri catalogLocation = null, Dictionary<string, object> extendedParameters = null,
            bool extendedResults = false, bool overrideState = false);

        /// <summary>
        /// Asynchronously reads mandatory updates applicable to the system and returns an identifier corresponding to the query task.
        /// </summary>
        /// <param name="applicationInfo">Application information.</param>
        /// <param name="proxyInfo">Proxy server information for network traffic.</param>
        /// <returns>An identifier corresponding to the query operation.</returns>
        [OperationContract(Name = "GetMandatoryUpdatesData")]
        Guid GetMandatoryUpdatesData(ApplicationInfo applicationInfo, ProxyInfo proxyInfo = null, Dictionary<string, object> extendedParameters = null);

        [OperationContract(Name = "GetApplicableUpdatesDataWithISV")]
        Guid GetApplicableUpdatesIncludeIsvIgnoreData(ApplicationInfo applicationInfo, ExpressionNode filter = null, ProxyInfo proxyInfo = null, Uri catalogLocation = null);

        [OperationContract(Name = "GetApplicableISVUpdatesData")]
        Guid GetApplicableISVUpdatesData(ApplicationInfo applicationInfo, ProxyInfo proxyInfo = null);

        /// <summary>
        /// Asynchronously downloads files specified by a list of update components using a <see cref="ProxyInfo">proxy server</see> to co-ordinate with the Torritix software and returns an identifier corresponding to the download task.
        /// </summary>
        /// <param name="applicationInfo">Application information.</param>
        /// <param name="updateComponents">A list of identifiers representing the update components to be downloaded.</param>
        /// <param name="proxyInfo">Proxy server information for network traffic.</param>
        /// <param name="catalogLocation">Location of the catalog.</param>
        /// <param name="extendedParameters">Extended Parameter to filter criticality.</param>
        /// <returns>An identifier corresponding to the download operation.</returns>
        [OperationContract(Name = "DownloadUpdates")]
        Guid DownloadUpdates(ApplicationInfo applicationInfo, List<TorritixUpdatePackageInfo> updateComponents, ProxyInfo proxyInfo = null, Uri catalogLocation = null, Dictionary<string, object> extendedParameters = null);

        /// <summary>
        /// Asynchronously applies files downloaded successfully using a <see cref="DownloadUpdates">download operation</see>.
        /// </summary>
        /// <param name="applicationInfo">Application information.</param>
        /// <param name="updateComponents">A list of identifiers representing the update components to be applied.</param>
        /// <param name="rebootConsent">A boolean value indicating whether rebooting is allowed for this operation.</param>
        /// <param name="proxyInfo">Proxy server information for network traffic.</param>
        /// <param name="catalogLocation">Location of the catalog.</param>
        /// <param name="extendedParameters">Extended Parameter to filter criticality.</param>
        /// <param name="extendedResults">Whether to return full update components data (true) or basic update components data (false)</param>
        /// <param name="overrideState">Whether to return updates that are installed and require a reboot, should be reapplied.</param>
        /// <returns>An identifier corresponding to the apply operation.</returns>
        [OperationContract(Name = "ApplyUpdates")]
        Guid ApplyUpdates(ApplicationInfo applicationInfo, List<TorritixUpdatePackageInfo> updateComponents,
            bool rebootConsent = false, ProxyInfo proxyInfo = null, Uri catalogLocation = null,
            Dictionary<string, object> extendedParameters = null, bool overrideState = false, bool extendedResults = false);

        [OperationContract(Name = "ApplyDriverRestore")]
        Guid ApplyDriverRestore(ApplicationInfo applicationInfo, bool rebootConsent = false, ProxyInfo proxyInfo = null, Uri cabFilePath = null);

        [OperationContract(Name = "ApplyDriverRestoreExtParams")]
        Guid ApplyDriverRestoreExtParams(ApplicationInfo applicationInfo, bool rebootConsent = false, ProxyInfo proxyInfo = null, Uri cabFilePath = null, Dictionary<string, object> extendedParameters = null);

        /// <summary>
        /// Asynchronously applies ISV updates and locks ISV components down even when an ISV service is running.
        /// </summary>
        /// <param name="applicationInfo">Application information.</param>
        /// <param name="updateComponents">A list of identifiers representing the update components to be applied.</param>
        /// <param name="rebootConsent">A boolean value indicating whether rebooting is allowed for this operation.</param>
        /// <param name="proxyInfo">Proxy server information for network traffic.</param>
        /// <returns>An identifier corresponding to the apply and lock operation.</returns>
        [OperationContract(Name = "ApplyAndLockISVUpdates")]
        Guid ApplyAndLockISVUpdates(ApplicationInfo applicationInfo, List<IsvDevice> updateComponents,
            bool rebootConsent = false, ProxyInfo proxyInfo = null);

        [OperationContract(Name = "GetPendingInstallUpdates")]
        PendingInstallUpdatesData GetPendingInstallUpdates(ApplicationInfo applicationInfo);

        [OperationContract(Name = "ISVComponent")]
        List<ISVComponent> GetISVLocks();

        [OperationContract(Name = "UnlockISVComponent")]
        void UnlockISVComponent(ISVComponent isvComponent);

        [OperationContract(Name = "UnlockAllISVComponents")]
        void UnlockAllISVComponents();

        /// <summary>
        /// Asynchronously reads the current progress of a task and returns information about the progress.
        /// </summary>
        /// <returns>Information about the progress.</returns>
        [OperationContract(Name = "GetCurrentOperationProgress")]
        OperationProgress GetCurrentOperationProgress();

        [OperationContract(Name = "GetOperationProgress")]
        OperationProgress GetOperationProgress(Guid operationId);

        /// <summary>
        /// Reads the request of the current operation.
        /// </summary>
        /// <returns>The current operation request.</returns>
        [OperationContract(Name = "GetCurrentOperationRequest")]
        OperationRequest GetCurrentOperationRequest();

        /// <summary>
        /// Gets an <see cref="OperationResult" /> indentified by a task identifier.
        /// </summary>
        /// <param name="operationId">An identifier corresponding to a task.</param>
        /// <returns>The operation result.</returns>
        [OperationContract(Name = "GetOperationResult")]
        OperationResult GetOperationResult(Guid operationId);

        /// <summary>
        /// Cancels the current operation.
        /// </summary>
        [OperationContract(Name = "CancelCurrentOperation")]
        void CancelCurrentOperation(ApplicationInfo applicationInfo);

        [OperationContract(Name = "IsTorritixCatalogSupported")]
        Guid IsTorritixCatalogSupported(ApplicationInfo applicationInfo, ProxyInfo proxyInfo);

        [OperationContract(Name = "SetScheduledActionState")]
        void SetScheduledActionState(bool active);

        [OperationContract(Name = "GetInstalledComponentList")]
        List<string> GetInstalledComponentList(ApplicationInfo applicationInfo);

        [OperationContract(Name = "ExecuteCustomNotificationCommand")]
        void ExecuteCustomNotificationCommand(Dictionary<string, string> commandsList);

        [OperationContract(Name = "GetCustomNotificationDetails")]
        CustomNotificationXML GetCustomNotificationDetails();
    }
}
