/*
 * Defines the recognized extended-parameter names and the value type each one must carry, plus
 * helpers that read a caller's name-to-object dictionary. Every validity check goes through the
 * private name-to-type table. A parameter counts only when its name is in that table and its
 * value's runtime type is exactly the listed type, so a boxed int under a bool key, or a string
 * "true", is rejected. The helpers accept a null dictionary and return false, null or an empty
 * sequence instead of throwing. The table is filled once by its static initializer, and nothing in
 * the class changes it afterwards.
 */
using System.Collections.Generic;
using System.Linq;

namespace Torritix.Obviria.Update
{
    /// <summary>
    /// Provides definitions for pre-defined extended parameters and exposes utility methods for consumption of extended parameters.
    /// </summary>
    public static class ExtendedParameters
    {
        /// <summary>
        /// Gives the extended Parameter name for System BIOS password in the given application/plug-in.
        /// </summary>
        public const string SYSTEM_BIOSPASSWORD = "SYSTEM_BIOSPASSWORD";

        /// <summary>
        /// Gives the extended Parameter name for System BIOS password in the given application/plug-in for the secureString.
        /// </summary>
        public const string SYSTEM_BIOSPASSWORD_SECURESTRING = "SYSTEM_BIOSPASSWORD_SECURESTRING";

        /// <summary>
        /// Gives the extended Parameter name for Bios Password Blob in the given application/plug-in.
        /// </summary>
        public const string BIOS_PASSWORD_BLOB = "BIOS_PASSWORD_BLOB";

        /// <summary>
        /// Gives the extended Parameter name for Bios Password Blob in the given application/plug-in for the secureString.
        /// </summary>
        public const string BIOS_PASSWORD_BLOB_SECURESTRING = "BIOS_PASSWORD_BLOB_SECURESTRING";

        /// <summary>
        /// Gives the extended Parameter name for the Encryption Key to Decrypt the Bios Password Blob in the given application/plug-in.
        /// </summary>
        public const string BIOS_PASSWORD_ENCRYPTION_KEY = "BIOS_PASSWORD_ENCRYPTION_KEY";

        /// <summary>
        /// Gives the extended Parameter name for suspending bitlocker in the windows based plug-in.
        /// </summary>
        public const string SUSPEND_BITLOCKER = "SUSPEND_BITLOCKER";

        /// <summary>
        /// Gives the Extended Parameter name for suppressing notification given in the given application/plug-in.
        /// </summary>
        public const string SUPPRESS_NOTIFICATION = "SUPPRESS_NOTIFICATION";

        /// <summary>
        /// Gives the Extended Parameter name for using DATA1 from the LCD call or When SourceLocation not specified in remote scenario.
        /// </summary>
        public const string DEFAULT_SOURCELOCATION = "DEFAULT_SOURCELOCATION";

        /// <summary>
        /// Gives the Extended Parameter name for marking a user action as a scheduled action.
        /// </summary>
        public const string IS_SCHEDULED_ACTION = "IS_SCHEDULED_ACTION";

        /// <summary>
        /// Gives the extended Parameter name for base download location in the given application/plug-in.
        /// </summary>
        public const string BASE_DOWNLOAD_LOCATION = "BASE_DOWNLOAD_LOCATION";

        /// <summary>
        /// Gives the extended Parameter name for DRIVER_IMAGE_PATH.
        /// </summary>
        public const string DRIVER_IMAGE_PATH = "DRIVER_IMAGE_PATH";

        /// <summary>
        /// Gives the extended Parameter name for sending the component Ids.
        /// </summary>
        public const string APP_COMPONENT_ID = "APP_COMPONENT_ID";

        /// <summary>
        /// Gives the extended Parameter name for DRIVER_IMAGE_VERSION.
        /// </summary>
        public const string DRIVER_IMAGE_VERSION = "DRIVER_IMAGE_VERSION";

        /// <summary>
        /// Gives the extended Parameter name for FORCE.
        /// </summary>
        public const string FORCE = "FORCE";

        /// <summary>
        /// Gives the extended Parameter name for RETRYFAILED.
        /// </summary>
        public const string RETRYFAILED = "RETRYFAILED";

        /// <summary>
        /// Gives the extended Parameter name for FORCEUPDATE.
        /// </summary>
        public const string FORCEUPDATE = "FORCEUPDATE";

        /// <summary>
        /// Name-to-type table behind every check in this class. It uses the default string
        /// comparer, which is ordinal and case-sensitive, so "force" does not match FORCE. A
        /// constant declared above without an entry here is treated as invalid by every helper.
        /// </summary>
        private static Dictionary<string, System.Type> _validParameters = new Dictionary<string, System.Type>
        {
            { SYSTEM_BIOSPASSWORD, typeof(string) },
            { SYSTEM_BIOSPASSWORD_SECURESTRING, typeof(string) },
            { BIOS_PASSWORD_BLOB, typeof(string) },
            { BIOS_PASSWORD_BLOB_SECURESTRING, typeof(string) },
            { BIOS_PASSWORD_ENCRYPTION_KEY, typeof(string) },
            { SUSPEND_BITLOCKER, typeof(bool) },
            { SUPPRESS_NOTIFICATION, typeof(bool) },
            { DEFAULT_SOURCELOCATION, typeof(bool) },
            { IS_SCHEDULED_ACTION, typeof(bool) },
            { BASE_DOWNLOAD_LOCATION, typeof(string) },
            { DRIVER_IMAGE_PATH, typeof(string) },
            { DRIVER_IMAGE_VERSION, typeof(string) },
            { APP_COMPONENT_ID, typeof(string) },
            { FORCE, typeof(bool) },
            { RETRYFAILED,typeof(bool) },
            { FORCEUPDATE,typeof(bool) }
        };

        /// <summary>
        /// Shared rule used by GetValidExtendedParameter: an unknown name gives false, a null value
        /// gives false, and otherwise the exact runtime type must equal the table entry. For
        /// example, (FORCE, true) passes and (FORCE, "true") fails. A null key makes TryGetValue
        /// throw ArgumentNullException.
        /// </summary>
        internal static bool IsValidParameter(string key, object value)
        {
            System.Type valueType = null;
            if (!_validParameters.TryGetValue(key, out valueType))
            {
                return false;
            }

            // The null test must come first, because GetType on null would throw. Type.Equals
            // compares exact types, so derived types and numeric values of another width are not
            // accepted.
            return value != null && valueType.Equals(value.GetType());            
        }

        /// <summary>
        /// Checks if has some parameters exists in extended parameter dictionary.
        /// </summary>
        /// <param name="extendedParameters">Dictionary of extended parameters.</param>
        public static bool CheckExtendedParamsExists(Dictionary<string, object> extendedParameters)
        {
            // A null dictionary and an empty one both give false. Only the count is examined, not
            // whether any entry is a recognized or well-typed parameter.
            return extendedParameters != null && extendedParameters.Count > 0;
        }

        /// <summary>
        /// Checks if the given parameter exists in the extended parameter dictionary provided and has the expected type.
        /// If the parameter is invalid, this method will return null.
        /// </summary>
        /// <param name="key">Extended parameter name.</param>
        /// <param name="extendedParameters">Dictionary of extended parameters.</param>
        /// <returns>Extended parameter value if parameter found, retunrs null otherwise.</returns>
        public static object GetValidExtendedParameter(string key, Dictionary<string, object> extendedParameters)
        {
            // Starts as null, so a null dictionary, an absent key and a failed type check all
            // produce the same null result.
            object value = null;
            // The order of the checks matters: validation runs only when the key was found, and a
            // missing key already leaves value null through TryGetValue's out parameter.
            if (extendedParameters != null && extendedParameters.TryGetValue(key, out value)
                && !IsValidParameter(key, value))
            {
                // A found value of the wrong type, or under an unlisted name, is cleared. The
                // caller then cannot tell it from an absent parameter; for example,
                // SUSPEND_BITLOCKER stored as the integer 1 returns null.
                value = null;
            }

            return value;
        }

        /// <summary>
        /// Enumerates the given Extended Parameters.
        /// Returns empty enumerable if the <see cref="extendedParameters"/> parameter is <c>null</c>.
        /// </summary>
        /// <param name="extendedParameters">
        /// A <see cref="System.Collections.Generic.Dictionary{String,Object}"/> that contains key value pairs of Extended Parameters.
        /// </param>
        /// <returns>
        /// An <see cref="IEnumerable{T}"/> representing the Extended Parameters in the given dictionary.
        /// </returns>
        public static IEnumerable<KeyValuePair<string, object>> EnumerateExtendedParameters(Dictionary<string, object> extendedParameters)
        {
            // AsEnumerable returns the dictionary itself typed as a sequence, so enumeration
            // reflects the live dictionary and is not a snapshot.
            IEnumerable<KeyValuePair<string, object>> enumerableParams = extendedParameters != null ? extendedParameters.AsEnumerable() : null;
            // Only a null input reaches this fallback, which gives callers an empty list they can
            // enumerate without a null check.
            return enumerableParams ?? new List<KeyValuePair<string, object>>();
        }

        /// <summary>
        /// Checks if the given parameter exists in the extended parameter dictionary provided and that its value is not null.
        /// </summary>
        /// <param name="key">Extended parameter name.</param>
        /// <param name="extendedParameters">Dictionary of extended parameters.</param>
        /// <returns>True if the parameter is found and its value is not null, false otherwise.</returns>
        public static bool CheckIfValidExtendedParamAndValueExists(string key, Dictionary<string, object> extendedParameters)
        {
            // Applies the same rule as IsValidParameter once the key is found in the caller's
            // dictionary. The value's type must also match the table, so (FORCE, "yes") gives
            // false.
            System.Type valueType = null;
            object value = null;

            if (extendedParameters != null && extendedParameters.TryGetValue(key, out value))
            {
                // A key that the caller supplied but that is missing from the table counts as not
                // existing.
                if (!_validParameters.TryGetValue(key, out valueType))
                    return false;

                // valueType could be null only if the table held a null entry, and its initializer
                // adds none. A value of null covers a key that was explicitly set to null.
                if (valueType == null || value == null)
                    return false;

                return valueType.Equals(value.GetType());
            }

            // Reached when the dictionary is null or does not contain the key.
            return false;
        }
    }
}
