using System;
using System.Runtime.Serialization;

namespace Torritix.Obviria.Update
{
    /// <summary>
    /// Defines characteristics of an Obviria-based client application.
    /// </summary>
    [DataContract(Name = "ApplicationInfo")]
    [Serializable]
    public class ApplicationInfo
    {
        #region DataMembers

        /// <summary>
        /// Gets a reference to the short name by which an Obviria application is recognized for test/certification purposes.
        /// </summary>
        /// <value>A string containing the application name.</value>
        [DataMember(Name = "Name")]
        public string Name { get; protected set; }

        /// <summary>
        /// Gets a reference to the string representation of an Obviria application's version.
        /// </summary>
        /// <value>A string containing the application version.</value>
        [DataMember(Name = "Version")]
        public string Version { get; protected set; }

        /// <summary>
        /// Gets a reference to the CEM (Customer Engagement Metrics) consent.
        /// </summary>
        /// <value>A bool containing the CEM consent. If null, then the acceptance is unknown.</value>
        [DataMember(Name = "TelemetryConsent")]
        public bool? TelemetryConsent { get; protected set; }

        /// <summary>
        /// Gets a reference to the uri to be used to trigger Notifications.
        /// </summary>
        /// <value>URI.</value>
        [DataMember(Name = "NotificationUri")]
        public Uri NotificationUri { get; protected set; }

        #endregion DataMembers


        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="ApplicationInfo" /> class.
        /// </summary>
        /// <param name="name">The short name by which an Obviria application is recognized for test/certification purposes.</param>
        /// <param name="version">The string representation of an Obviria application's version.</param>
        /// <param name="telemetryConsent">The Obviria application's CEM (Customer Engagement Metrics) consent.</param>
        /// <param name="notificationUri">The Uri used to trigger UOTA Notifications.</param>
        public ApplicationInfo(string name, string version, bool? telemetryConsent = null, Uri notificationUri = null)
        {
            Name = name;

            Version = version;

            TelemetryConsent = telemetryConsent;

            NotificationUri = notificationUri;
        }
        #endregion Constructors

        #region Overrides

        /// <summary>
        /// Maintained for compatibility with sets/dictionaries.
        /// </summary>
        /// <returns>The hash code.</returns>
        public override int GetHashCode()
        {
            return FrameworkCore.ObjectEx.CombineHashCode(Name, Version);
        }

        /// <summary>
        /// Maintained for compatibility with sets/dictionaries.
        /// </summary>
        /// <param name="obj">The object.</param>
        /// <returns>The comparison.</returns>
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(this, obj))
                return true;

            var that = obj as ApplicationInfo;
            if (that != null)
            {
                if (that.Name != Name) return false;
                if (that.Version != Version) return false;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Maintained for compatibility with sets/dictionaries.
        /// </summary>
        /// <returns>The comparison.</returns>
        public static bool operator ==(ApplicationInfo left, ApplicationInfo right) { return Object.Equals(left, right); }

        /// <summary>
        /// Maintained for compatibility with sets/dictionaries.
        /// </summary>
        /// <returns>The comparison.</returns>
        public static bool operator !=(ApplicationInfo left, ApplicationInfo right) { return !Object.Equals(left, right); }

        #endregion Overrides

    }
}
