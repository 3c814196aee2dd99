using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Reflection;
using Torritix.Obviria.FrameworkCore;

namespace Torritix.Obviria.Update
{
    /// <summary>
    /// Represents the result of a query for applicable updates.
    /// </summary>
    [KnownType(typeof(List<string>))]
    [KnownType(typeof(List<ExtendedAuxiliaryScanCodes>))]
    [DataContract(Name = "ExtendedApplicableUpdatesData")]
    [Serializable]
    public class ExtendedApplicableUpdatesData : ApplicableUpdatesData
    {
        #region Public constants
        /// <summary>
        /// This enum reports the overall update scan status. Most important code on this enum.
        /// </summary>
        public enum ScanReturnCodes
        {
            VALID_RESULT = 0,
            NO_SYSTEM_ID =1,
            NO_AVAILABLE_CATALOG = 2,
            SYSTEM_NOT_SUPPORTED_BY_ANY_CATALOG = 3,
            SYSTEM_NOT_SUPPORTED_BY_AVAILABLE_CATALOG = 4, 
            INVENTORY_COLLECTION_FAILED = 5,
            DOWNLOAD_ERROR = 6,
            ALL_RESULTS_REMOVED_BY_FILTERING = 7,
            ALL_INVENTORIED_RESULTS_REMOVED_BY_FILTERING = 8,
            INVALID_INVENTORY_XML = 9,
            OTHER_ERROR = int.MaxValue
        };

        /// <summary>
        /// This enum defines codes that represent auxiliary information about the status of the scan.  These are provided because 
        /// the scan engine may sometimes have no impact on the scan status but want to communicate information on status or progress to the client.
        /// These enums are designed to be flagged together to identify combined results of the scan.  The codes and comments are derived from 
        /// AURORA section of the Obviria Implementation Guide.
        /// </summary>
        [Flags]
        public enum AuxiliaryScanCodes : int
        {
            NO_ERROR = 0x00000000,
            INDEX_CATALOG_FAILED_DOWNLOAD = 0x00000001,
            INDEX_CATALOG_ERROR = 0x00000002,
            INDEX_CATALOG_SYSTEM_NOT_SUPORTED = 0x00000004,
            DEFAULT_SYSTEM_CATALOG_DOWNLOAD_FAILED = 0x00000008,
            DEFAULT_SYSTEM_CATALOG_ERROR = 0x00000010,
            CUSTOM_CATALOG_DOWNLOAD_FAILED = 0x00000020,
            CUSTOM_CATALOG_ERROR = 0x00000040,
            CUSTOM_CATALOG_SYSTEM_NOT_SUPPORTED = 0x00000080,
            INVENTORY_COMPONENT_UNAVAILABLE = 0x00000100,
            INVENTORY_FILE_UNAVAILABLE = 0x00000200,
            NETWORK_ERROR = 0x00000400,
            SYSTEM_SECURITY_ERROR = 0x00000800,
            INVALID_BASE_LOCATION = 0x00001000,
            RESULTS_FROM_CACHE = 0x00002000,
            PRECEDENCE_DOWNLOAD_FALIURE = 0x00004000,
            PRECEDENCE_EXTRACT_ERROR = 0x00008000,
            SYSTEM_COMPONENTS_NOTFOUND= 0x00010000,
            SYSTEMCONFIG_COMPONENTS_NOTFOUND= 0x00020000,
            LOCKED_COMPONENTS_REMOVED = 0x00040000,
            NONISV_COMPONENTS_REMOVED= 0x00080000,
            BLOCKLIST_COMPONENTS_REMOVED = 0x00100000,
            DELAYED_COMPONENTS_REMOVED = 0x00200000,
            MISSING_DEPENDENCIES_REMOVED = 0x00400000,
            NO_SYSTEM_UPDATES_FOUND = 0x00800000,
            NO_INVENTORIED_UPDATES_FOUND = 0x01000000,
            CATALOG_NOT_SUPPORTED_FIPSMODE = 0x02000000
        };

        /// <summary>
        /// This enum defines codes that represent extended information about the root cause of scan failure. 
        /// </summary>
        public enum ExtendedAuxiliaryScanCodes
        {
            /// <summary>
            /// Inventory xml is null or missing the root node.
            /// </summary>
            ROOT_NODE_MISSING = 0,

            /// <summary>
            /// Either Oracle is not enabling/creating the inventory xml or root node name within the inventory xml is not matching the expected name.
            /// </summary>
            INVENTORY_XML_MISSING_OR_INCORRECT_ROOT_NODE = 1,

            /// <summary>
            /// Invalid system inventory data or corrupted system inventory data or missing system inventory data.
            /// </summary>
            INVENTORY_XML_DATA_IS_INVALID_OR_CORRUPT = 2,

            /// <summary>
            /// Oracle not enabling System node or the system node value is invalid.
            /// </summary>
            INVENTORY_XML_MISSING_SYSTEM_NODE = 3,

            /// <summary>
            /// Oracle not enabling system info data or the system info data value is empty.
            /// </summary>
            INVENTORY_XML_MISSING_OR_CORRUPT_SYSTEM_INFO_DATA = 4,

            /// <summary>
            /// Oracle not enabling OperatingSystem node or the OperatingSystem node value is invalid.
            /// </summary>
            INVENTORY_XML_MISSING_OPERATINGSYSTEM_NODE = 5,

            /// <summary>
            /// Oracle not enabling OS data or the OS data value is empty.
            /// </summary>
            INVENTORY_XML_MISSING_OR_CORRUPT_OS_DATA = 6,

            /// <summary>
            /// Oracle not enabling Device node or the Device node value is invalid.
            /// </summary>
            INVENTORY_XML_MISSING_DEVICE_NODES = 7,

            /// <summary>
            /// Oracle not enabling system device data or the system device data value is empty.
            /// </summary>
            INVENTORY_XML_MISSING_OR_CORRUPT_SYSTEM_DEVICE_DATA = 8,

            /// <summary>
            /// Invalid Inventory
            /// </summary>
            INVALID_INVENTORY_DATA_FOUND_EXCEPTION = 9,

            OTHER_ERROR = int.MaxValue
        };

        #endregion Public constants

        #region Private constants
        /// <summary>
        /// A string containing scan return code
        /// </summary>
        private const string SCAN_RETURN_CODE = "SCAN_RETURN_CODE";

        /// <summary>
        /// A string containing the bitwise and of auxiliary flags
        /// </summary>
        private const string SCAN_AUX_RETURN_FLAGS = "SCAN_AUX_RETURN_FLAGS";

        /// <summary>
        /// A string containing list of invalid catalog url
        /// </summary>
        private const string SCAN_INVALID_CATALOG_LIST = "SCAN_INVALID_CATALOG_LIST";

        /// <summary>
        /// A string containing error messages
        /// </summary>
        private const string SCAN_ERROR_MESSAGES = "SCAN_ERROR_MESSAGES";

        /// <summary>
        /// A string containing uptodate TorritixUpdatePackage info 
        /// </summary>
        private const string SCAN_UPTO_DATE_DELLUPDATEPACKAGEINFO = "SCAN_UPTO_DATE_DELLUPDATEPACKAGEINFO";

        /// <summary>
        /// A string containing failed TorritixUpdatePackage list 
        /// </summary>
        private const string SCAN_FAILED_DELLUPDATEPACKAGEINFO = "SCAN_FAILED_DELLUPDATEPACKAGEINFO";

        /// <summary>
        /// A string containing bool indicating whether all Torritix updates are BKC compliant
        /// </summary>
        private const string SCAN_IS_BKC_COMPLIANT = "SCAN_IS_BKC_COMPLIANT";

        /// <summary>
        /// A string indicating whether Custom Catalog is used or DSDK Catalog
        /// </summary>
        private const string USED_CUSTOM_CATALOG = "USED_CUSTOM_CATALOG";

        /// <summary>
        ///  A string  containing Extended Auxiliary ScanCode 
        /// </summary>
        private const string EXTENDED_AUXILIARY_SCAN_CODE = "EXTENDED_AUXILIARY_SCAN_CODE";

        #endregion Private constants
        /// <summary>
        /// Set the scan result code
        /// </summary>
        /// <param name="returnCode">The return code to set</param>
        public void SetScanResultCode(ScanReturnCodes returnCode)
        {
            ExtendedResults[SCAN_RETURN_CODE] = (int)returnCode;
        }
        /// <summary>
        /// Flag that indicates whether the user ran the custom catalog
        /// 
        /// </summary>
        /// <param name="isCutomCatalog"> True if the user ran on a custom catalog</param>
        public void IsCustomCatalogUsed(bool isCutomCatalog)
        {
            ExtendedResults[USED_CUSTOM_CATALOG] = isCutomCatalog;

        }

        /// <summary>
        /// Flag that gets indicating whether custom catalog was used during scan
        /// </summary>
        /// <returns>Return true if scan was conducted using custom catalog else return false</returns>
        public bool GetCustomCatalogInfo()
        {
            object isCustomCatalog = default(bool);
            if (ExtendedResults?.TryGetValue(USED_CUSTOM_CATALOG, out isCustomCatalog) ?? false)
            {
                return (bool)isCustomCatalog;
            }
            return false;
        }


        /// <summary>
        /// Set the scan auxiliary flags
        /// </summary>
        /// <param name="flags">The flags to set</param>
        public void SetScanAuxiliaryFlags(AuxiliaryScanCodes flags)
        {
            if (ExtendedResults.ContainsKey(SCAN_AUX_RETURN_FLAGS))
            {
                uint auxiliaryScanCode = (uint)ExtendedResults[SCAN_AUX_RETURN_FLAGS];
                auxiliaryScanCode |= (uint)flags;
                ExtendedResults[SCAN_AUX_RETURN_FLAGS] = auxiliaryScanCode;
            }
            else
            {
                ExtendedResults[SCAN_AUX_RETURN_FLAGS] = (uint)flags;
            }
        }
        /// <summary>
        /// Clear the scan auxiliary flags
        /// </summary>
        /// <param name="flags">The flags to set</param>
        public void ClearScanAuxiliaryFlags(AuxiliaryScanCodes flags)
        {
            if (ExtendedResults.ContainsKey(SCAN_AUX_RETURN_FLAGS))
            {
                uint auxiliaryScanCode = (uint)ExtendedResults[SCAN_AUX_RETURN_FLAGS];
                auxiliaryScanCode &= ~(uint)flags;
                ExtendedResults[SCAN_AUX_RETURN_FLAGS] = auxiliaryScanCode;
            }
        }

        /// <summary>
        /// Add catalog path that failed to be used in the scan (it did not load, no valid systems were found in catalog, etc.)
        /// </summary>
        /// <param name="catalogPath">The catalog uri as string</param>
        public void AddFailedCatalog(String catalogPath)
        {
            List<string> catalogList;
            if (ExtendedResults.ContainsKey(SCAN_INVALID_CATALOG_LIST))
            {
                catalogList = (List<string>)ExtendedResults[SCAN_INVALID_CATALOG_LIST];
            }
            else
            {
                catalogList = new List<string>();
                ExtendedResults[SCAN_INVALID_CATALOG_LIST] = catalogList;
            }
            catalogList.Add(catalogPath);
        }

        /// <summary>
        /// Add a diagnostic error/warning message (from the underlying DUP scan infrastructure)
        /// </summary>
        /// <param name="message">The diagnostic scan message</param>
        public void AddDiagnosticMessage(String message)
        {
            List<string> messageList;
            if (ExtendedResults.ContainsKey(SCAN_ERROR_MESSAGES))
            {
                messageList = (List<string>)ExtendedResults[SCAN_ERROR_MESSAGES];
            }
            else
            {
                messageList = new List<string>();
                ExtendedResults[SCAN_ERROR_MESSAGES] = messageList;
            }
            messageList.Add(message);
        }

        /// <summary>
        /// Get the scan status code
        /// </summary>
        public ScanReturnCodes GetReturnCode()
        {
            object returnCode = int.MaxValue;
            if ((ExtendedResults?.TryGetValue(SCAN_RETURN_CODE, out returnCode) ?? false) && Enum.IsDefined(typeof(ScanReturnCodes), returnCode))
            {
                return (ScanReturnCodes)returnCode;
            }
            return ScanReturnCodes.OTHER_ERROR;
        }

        /// <summary>
        /// Check to see if any combination of the flags is set
        /// </summary>
        /// <param name="flags">Flags to check for</param>
        /// <returns>True if any of the flags are set</returns>
        public bool TestAnyAuxiliaryFlags(AuxiliaryScanCodes flags)
        {
            object bitflags = null;
            uint value = (uint)flags;
            if (ExtendedResults?.TryGetValue(SCAN_AUX_RETURN_FLAGS, out bitflags) ?? false)
            {
                return ((uint)bitflags & value) != 0;
            }
            return false;
        }


        /// <summary>
        /// Get a list of all auxiliary flags set in the scan
        /// </summary>
        /// <returns>List of all auxiliary flags</returns>
        public List<AuxiliaryScanCodes> GetAllAuxiliaryFlags()
        {
            List<AuxiliaryScanCodes> allScanCodes = new List<AuxiliaryScanCodes>();
            object auxFlagsVal = null;

            if (ExtendedResults?.TryGetValue(SCAN_AUX_RETURN_FLAGS, out auxFlagsVal) ?? false)
            {
                uint auxFlags = (uint)(auxFlagsVal);

                // Zero is a special case, we want to bail when we see zero.
                if (auxFlags == 0)
                {
                    return allScanCodes;
                }

                foreach (AuxiliaryScanCodes flag in Enum.GetValues(typeof(AuxiliaryScanCodes)))
                {
                    uint mask = (uint)flag;
                    if ((mask != 0) && ((auxFlags & mask) == mask))
                    {
                        allScanCodes.Add(flag);
                    }
                }
            }
            return allScanCodes;
        }

        /// <summary>
        /// Get the list of failed catalogs
        /// </summary>
        /// <returns>The list of failed catalogs</returns>
        public List<string> GetFailedCatalogList()
        {
            object returnVal = null;
            if (ExtendedResults?.TryGetValue(SCAN_INVALID_CATALOG_LIST, out returnVal) ?? false)
            {
                return (List<string>)returnVal;
            }
            return new List<string>();
        }

        /// <summary>
        /// Gets the diagnostic messages
        /// </summary>
        public List<string> GetDiagnosticMessageList()
        {
            object returnVal = null;
            if (ExtendedResults?.TryGetValue(SCAN_ERROR_MESSAGES, out returnVal) ?? false)
            {
                return (List<string>)returnVal;
            }
            return new List<string>();
        }
        /// <summary>
        /// Extended results.
        /// </summary>
        [DataMember(Name = "ExtendedResults")]
        private Dictionary<String, Object> ExtendedResults { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="ExtendedApplicableUpdatesData" /> class.
        /// </summary>
        public ExtendedApplicableUpdatesData()
        {
            ExtendedResults = new Dictionary<String, Object>();
        }

        /// <summary>
        /// Create an empty ExtendedApplicableUpdatesData
        /// </summary>
        public static ExtendedApplicableUpdatesData CreateEmptyExtendedApplicableUpdatesData()
        {
            return new ExtendedApplicableUpdatesData { PdkUpdates = new List<TorritixUpdatePackageInfo>() };
        }

        /// <summary>
        /// Set PdkUpdates.
        /// </summary>
        public void SetPdkUpdates(List<TorritixUpdatePackageInfo> pdkUpdates)
        {
            PdkUpdates = pdkUpdates;
        }

        /// <summary>
        /// Gets the list of Up to date TorritixUpdatePackageInfo list in json
        /// </summary>
        public List<String> GetUpToDateTorritixUpdatePackageInfoList()
        {
            object returnVal = null;
            if (ExtendedResults?.TryGetValue(SCAN_UPTO_DATE_DELLUPDATEPACKAGEINFO, out returnVal) ?? false)
            {
                return (List<string>)returnVal;
            }
            return new List<string>();
        }

        /// <summary>
        /// Gets the list of  failed TorritixUpdatePackageInfo list in json
        /// </summary>
        public List<String> GetFailedTorritixUpdatePackageInfoList()
        {
            object returnVal = null;
            if (ExtendedResults?.TryGetValue(SCAN_FAILED_DELLUPDATEPACKAGEINFO, out returnVal) ?? false)
            {
                return (List<string>)returnVal;
            }
            return new List<string>();
        }

        /// <summary>
        /// Set UpToDateTorritixUpdatePackageInfo
        /// </summary>
        /// <param name="update">update</param>
        public void AddUpToDateTorritixUpdatePackageInfo(TorritixUpdatePackageInfo update)
        {
            List<String> upToDateTorritixUpdatePackageInfoList;
            if (ExtendedResults.ContainsKey(SCAN_UPTO_DATE_DELLUPDATEPACKAGEINFO))
            {
                upToDateTorritixUpdatePackageInfoList = (List<string>)ExtendedResults[SCAN_UPTO_DATE_DELLUPDATEPACKAGEINFO];
            }
            else
            {
                upToDateTorritixUpdatePackageInfoList = new List<string>();
                ExtendedResults[SCAN_UPTO_DATE_DELLUPDATEPACKAGEINFO] = upToDateTorritixUpdatePackageInfoList;
            }

            string json = FrameworkCore.Serialization.Json.SerializeJSON<TorritixUpdatePackageInfo>(update);
            upToDateTorritixUpdatePackageInfoList.Add(json);
        }

        /// <summary>
        /// Add FailedTorritixUpdatePackageInfo.
        /// </summary>
        /// <param name="update">update</param>
        public void AddFailedTorritixUpdatePackageInfo(TorritixUpdatePackageInfo update)
        {
            List<String> failedTorritixUpdatePackageInfoList;
            if (ExtendedResults.ContainsKey(SCAN_FAILED_DELLUPDATEPACKAGEINFO))
            {
                failedTorritixUpdatePackageInfoList = (List<string>)ExtendedResults[SCAN_FAILED_DELLUPDATEPACKAGEINFO];
            }
            else
            {
                failedTorritixUpdatePackageInfoList = new List<string>();
                ExtendedResults[SCAN_FAILED_DELLUPDATEPACKAGEINFO] = failedTorritixUpdatePackageInfoList;
            }

            string json = FrameworkCore.Serialization.Json.SerializeJSON<TorritixUpdatePackageInfo>(update);
            failedTorritixUpdatePackageInfoList.Add(json);
        }

        /// <summary>
        /// Gets the flag SCAN_IS_BKC_COMPLIANT.
        /// </summary>
        public bool GetIsBKCCompliant()
        {
            object isBKCCompliant = null;
            if (ExtendedResults?.TryGetValue(SCAN_IS_BKC_COMPLIANT, out isBKCCompliant) ?? false)
            {
                return (bool)isBKCCompliant;
            }
            return false;
        }

        /// <summary>
        /// Sets the flag SCAN_IS_BKC_COMPLIANT.
        /// </summary>
        /// <param name="isBKCCompliant">isBKCCompliant</param>
        public void SetIsBKCCompliant(bool isBKCCompliant)
        {
            ExtendedResults[SCAN_IS_BKC_COMPLIANT] = isBKCCompliant;
        }

        /// <summary>
        /// Sets the ScanReturnCode as ExtendedAuxiliaryScanCode
        /// </summary>
        /// <param name="errorCode">scan error code</param>
        public void SetExtendedAuxiliaryErrorCode(ExtendedAuxiliaryScanCodes errorCode)
        {
            List<ExtendedAuxiliaryScanCodes> auxErrorCodes;
            if (ExtendedResults.ContainsKey(EXTENDED_AUXILIARY_SCAN_CODE))
            {
                auxErrorCodes = (List<ExtendedAuxiliaryScanCodes>)ExtendedResults[EXTENDED_AUXILIARY_SCAN_CODE];
            }
            else
            {
                auxErrorCodes = new List<ExtendedAuxiliaryScanCodes>();
                ExtendedResults[EXTENDED_AUXILIARY_SCAN_CODE] = auxErrorCodes;
            }

            if(!auxErrorCodes.Contains(errorCode))
                auxErrorCodes.Add(errorCode);
        }

        /// <summary>
        /// Gets all the errors from initial Inventory Collection for the given system.
        /// </summary>
        /// <returns>List of Extended Auxiliary error codes</returns>
        public List<ExtendedAuxiliaryScanCodes> GetExtendedAuxiliaryScanCodes()
        {
            object returnVal = null;
            if (ExtendedResults?.TryGetValue(EXTENDED_AUXILIARY_SCAN_CODE, out returnVal) ?? false)
            {
                return (List<ExtendedAuxiliaryScanCodes>)returnVal;
            }
            return new List<ExtendedAuxiliaryScanCodes>();
        }
    }
}
