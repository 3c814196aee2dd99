/*
 * Proxy settings carried with requests: an address and an optional credential made of a domain, a
 * user name and a credential string. Every member has a public getter and setter with no
 * validation. The credential string is exposed in code as EncryptedCredential but serialized under
 * the contract name Password, which is the name peers see.
 */
using System.Runtime.Serialization;
using System;

namespace Torritix.Obviria.Update
{
    /// <summary>
    /// Encapsulates proxy credential information.
    /// </summary>
    [Serializable]
    [DataContract(Name = "ProxyCredential")]
    public class ProxyCredential
    {
        /// <summary>
        /// Gets or sets domain information.
        /// </summary>
        [DataMember(Name = "Domain")]
        public string Domain
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets username information.
        /// </summary>
        [DataMember(Name = "UserName")]
        public string UserName
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets password information.
        /// </summary>
        [DataMember(Name = "Password")]
        public string EncryptedCredential
        {
            // Serialized as Password. The value is stored and sent exactly as assigned; this class
            // applies no transformation to it.
            get;
            set;
        }
    }

    /// <summary>
    /// Encapsulates proxy information.
    /// </summary>
    [Serializable]
    [DataContract(Name = "ProxyInfo")]
    public class ProxyInfo
    {
        /// <summary>
        /// Gets or sets proxy credential.
        /// </summary>
        [DataMember(Name = "Credential")]
        public ProxyCredential Credential
        {
            // Optional; a null credential is stored and serialized as is.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the proxy url.
        /// </summary>
        [DataMember(Name = "Address")]
        public Uri Address
        {
            // The proxy address can be null, and nothing in this class checks it.
            get;
            set;
        }
    }
}
