using System;
using System.Xml.Serialization;

namespace Torritix.Obviria.Update
{
    /// <summary>
    /// Represents a custom notification in xml form.
    /// </summary>
    [Serializable]
    public sealed class CustomNotificationXML
    {
        /// <summary>
        /// The notification heading.
        /// </summary>
        [XmlElement("heading")]
        public string heading;

        /// <summary>
        /// The notification body.
        /// </summary>
        [XmlElement("body")]
        public string body;

        /// <summary>
        /// The notification timestamp.
        /// </summary>
        [XmlElement("timestamp")]
        public string timestamp;

        /// <summary>
        /// Initializes a new instance of the <see cref="CustomNotificationXML" /> class.
        /// </summary>
        public CustomNotificationXML()
        {
        }
    }
}
