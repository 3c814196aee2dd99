using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Torritix.Obviria.Update
{
    /// <summary>
    /// Represents a torritix update package.
    /// </summary>
    [Serializable]
    [DataContract(Name = "TorritixUpdatePackageInfo")]
    public class TorritixUpdatePackageInfo
    {
        /// <summary>
        /// Gets package identifier.
        /// </summary>
        [DataMember(Name = "Identifier")]
        public Guid Identifier { get; protected set; }

        /// <summary>
        /// Gets release Id.
        /// </summary>
        [DataMember(Name = "ReleaseId")]
        public string ReleaseId { get; protected set; }

        /// <summary>
        /// Gets package name.
        /// </summary>
        [DataMember(Name = "Name")]
        public string Name { get; protected set; }

        /// <summary>
        /// Gets vendor version.
        /// </summary>
        [DataMember(Name = "VendorVersion")]
        public string VendorVersion { get; protected set; }

        /// <summary>
        /// Gets Torritix version.
        /// </summary>
        [DataMember(Name = "TorritixVersion")]
        public string TorritixVersion { get; protected set; }

        /// <summary>
        /// Gets release date.
        /// </summary>
        [DataMember(Name = "ReleaseDate")]
        public string ReleaseDate { get; protected set; }

        /// <summary>
        /// Gets Criticality.
        /// </summary>
        [DataMember(Name = "Criticality")]
        public Criticality Criticality { get; protected set; }

        /// <summary>
        /// Gets ComponentType.
        /// </summary>
        [DataMember(Name = "ComponentType")]
        public ComponentType ComponentType { get; protected set; }

        /// <summary>
        /// Gets Category.
        /// </summary>
        [DataMember(Name = "Category")]
        public Category Category { get; protected set; }

        /// <summary>
        /// Gets a value indicating whether the package is inventory component or not.
        /// </summary>
        [DataMember(Name = "IsInventoryComponent")]
        public bool IsInventoryComponent { get; protected set; }

        /// <summary>
        /// Gets a value indicating whether the package is ISV locked or not.
        /// </summary>
        [DataMember(Name = "IsIsvLocked")]
        public bool IsIsvLocked { get; protected set; }

        /// <summary>
        /// Gets input URI string.
        /// </summary>
        [DataMember(Name = "DownloadUri")]
        public Uri DownloadUri { get; protected set; }

        /// <summary>
        /// Gets File name.
        /// </summary>
        [DataMember(Name = "File")]
        public string File { get; protected set; }

        /// <summary>
        /// Gets file size.
        /// </summary>
        [DataMember(Name = "FileSize")]
        public long FileSize { get; protected set; }

        /// <summary>
        /// Gets hash object.
        /// </summary>
        [DataMember(Name = "HashValue")]
        public string HashValue { get; protected set; }

        /// <summary>
        /// Gets Hash Algorithm.
        /// </summary>
        [DataMember(Name = "HashAlgorithm")]
        public HashAlgorithm HashAlgorithm { get; protected set; }
        
        /// <summary>
        /// Gets Description.
        /// </summary>
        [DataMember(Name = "Description")]
        public string Description { get; protected set; }
                 
        /// <summary>
        /// Gets Dependencies.
        /// </summary>
        [DataMember(Name = "Dependencies")]
        public UpdateDependency Dependencies { get; protected set; }

        /// <summary>
        /// Gets HasDependency.
        /// </summary>
        [DataMember(Name = "HasDependency")]
        public bool HasDependency { get; protected set; }

        /// <summary>
        /// Gets IsDependency.
        /// </summary>
        [DataMember(Name = "IsDependency")]
        public bool IsDependency { get; protected set; }

        /// <summary>
        /// Gets IsDockUpdate.
        /// </summary>
        [DataMember(Name = "IsDockUpdate")]
        public bool IsDockUpdate { get; protected set; }

        /// <summary>
        /// Gets a value indicating whether the retrieved package required a reboot to finish the operation.
        /// </summary>
        [DataMember(Name = "IsRebootRequiredToContinue")]
        public bool IsRebootRequiredToContinue { get; protected set; }

        /// <summary>
        /// Gets the list of modules shared with the dependent package.
        /// </summary>
        [DataMember(Name = "SharedModules")]
        public List<string> SharedModules { get; protected set; }

        /// <summary>
        /// Gets or sets component Id as matched by in the inventory.
        /// </summary>
        [DataMember(Name = "ComponentIdMatchingInventory")]
        public string ComponentIdMatchingInventory { get; set; }

        /// <summary>
        /// Gets Component version as matched by in the inventory.
        /// </summary>
        [DataMember(Name = "InventoryVersion")]
        public string InventoryVersion { get; protected set; }
        
        /// <summary>
        /// Gets the ISV driver certification list.
        /// </summary>
        [DataMember(Name = "Certifications")]
        public List<ISVCertification> Certifications { get; protected set; }

        /// <summary>
        /// Gets the URL from where vendor information that required to be shared with customer should be obtained.
        /// </summary>
        [DataMember(Name = "ImportantInfoUrl")]
        public Uri ImportantInfoUrl { get; protected set; }
        
        /// <summary>
        /// Gets Id of bundled ISV plugin.
        /// </summary>
        [DataMember(Name = "PluginId")]
        public Guid? PluginId { get; protected set; }
        
        /// <summary>
        /// Gets a value indicating whether the update package requires the AC power adapter to be connected to perform update process.
        /// </summary>
        [DataMember(Name = "IsPowerAdapterRequired")]
        public bool IsPowerAdapterRequired { get; protected set; }

        /// <summary>
        /// Gets IsBiosPasswordSet.
        /// </summary>
        [DataMember(Name = "IsBiosPasswordSet")]
        public BiosPasswordStatus IsBiosPasswordSet { get; protected set; }

        /// <summary>
        /// Gets a value indicating whether the BitLocker disk encryption should be suspended for the duration of the update.
        /// </summary>
        [DataMember(Name = "IsBitLockerSuspended")]
        public bool IsBitLockerSuspended { get; set; }

        /// <summary>
        /// Gets a value indicating whether BitLocker protection is enabled on the underlying OS disk.
        /// </summary>
        [DataMember(Name = "IsBitLockerProtectionEnabled")]
        public BitLockerProtection IsBitLockerProtectionEnabled { get; protected set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="TorritixUpdatePackageInfo"/> class for serialization.
        /// </summary>
        public TorritixUpdatePackageInfo() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="TorritixUpdatePackageInfo"/> class.
        /// </summary>
        /// <param name="identifier">The package unique identifier.</param>
        /// <param name="releaseId">The release Id.</param>
        /// <param name="name">The package name.</param>
        /// <param name="vendorVersion">The package vendor version.</param>
        /// <param name="torritixVersion">The package Torritix version.</param>
        /// <param name="releaseDate">The package release date.</param>
        /// <param name="criticality">The package criticality.</param>
        /// <param name="componentType">The component type of the package.</param>
        /// <param name="category">The package category.</param>
        /// <param name="isInventoryComponent">A value indicating whether the package is inventory component or not.</param>
        /// <param name="isIsvLocked">A value indicating whether the package is ISV locked or not.</param>
        /// <param name="uri">The download URI of the package.</param>
        /// <param name="file">The download file name.</param>
        /// <param name="fileSize">The size of package.</param>
        /// <param name="hashValue">HashValue of the package.</param>
        /// <param name="hashAlgorithm">HashAlgorithm of the package.</param>
        /// <param name="description">Descripition of the package.</param>
        /// <param name="dependencies">List of dependencies.</param>
        /// <param name="hasDependency">A value indicating whether the package required by any other package or not.</param>
        /// <param name="isDependency">A value indicating whether the package required any other packages.</param>
        /// <param name="isDockUpdate">A value indicating whether the package is for dock or not.</param>
        /// <param name="isRebootRequiredToContinue">A value indicating whether the package required a reboot to finish the operation.</param>
        /// <param name="importantInfoUrl">URL from where vendor information that required to be shared with customer should be obtained.</param>
        /// <param name="componentIdMatchingInventory">The components Id as matched by in the system inventory or string.empty || null if doesn't match inventory.</param>
        /// <param name="inventoryVersion">The component version as matched by in the system inventory or string.empty || null if unknown.</param>
        /// <param name="sharedModules">List of shared modules with dependent package.</param>
        /// <param name="certifications">List of ISV driver certification</param>
        /// <param name="pluginId">An optional ISV plugin Id that this package maps to.</param>
        /// <param name="isPowerAdapterRequired">A value indicating whether the update package requires the AC power adapter to be connected to perform update process.</param>
        /// <param name="isBiosPasswordSet">A value indicating whether a BIOS password is set in the current system.</param>
        /// <param name="isBitLockerSuspended">A value indicating whether the BitLocker disk encryption should be suspended for the duration of the update.</param>
        /// <param name="isBitLockerProtectionEnabled">A value indicating whether BitLocker protection is enabled on the underlying OS disk.</param>
        public TorritixUpdatePackageInfo(Guid identifier, string releaseId, string name, string vendorVersion, string torritixVersion, string releaseDate, Criticality criticality, ComponentType componentType, Category category, bool isInventoryComponent, bool isIsvLocked, Uri uri, string file, long fileSize, string hashValue, Update.HashAlgorithm hashAlgorithm, string description, UpdateDependency dependencies, bool hasDependency, bool isDependency, bool isDockUpdate, bool isRebootRequiredToContinue, Uri importantInfoUrl, string componentIdMatchingInventory = null, string inventoryVersion = null, List<string> sharedModules = null, List<ISVCertification> certifications = null, Guid? pluginId = null, bool isPowerAdapterRequired = false, BiosPasswordStatus isBiosPasswordSet = BiosPasswordStatus.NotApplicable, bool isBitLockerSuspended = false, BitLockerProtection isBitLockerProtectionEnabled = BitLockerProtection.Unavailable)
        {
            Identifier = identifier;
            ReleaseId = releaseId;
            Name = name;
            VendorVersion = vendorVersion;
            TorritixVersion = torritixVersion;
            ReleaseDate = releaseDate;
            Certifications = certifications;
            Criticality = criticality;
            ComponentType = componentType;
            Category = category;
            IsInventoryComponent = isInventoryComponent;
            IsIsvLocked = isIsvLocked;
            DownloadUri = uri;
            File = file;
            FileSize = fileSize;
            HashValue = hashValue;
            HashAlgorithm = hashAlgorithm;
            Description = description;
            Dependencies = dependencies;
            HasDependency = hasDependency;
            IsDependency = isDependency;
            IsDockUpdate = isDockUpdate;
            IsRebootRequiredToContinue = isRebootRequiredToContinue;
            ImportantInfoUrl = importantInfoUrl;
            IsPowerAdapterRequired = isPowerAdapterRequired;
            ComponentIdMatchingInventory = componentIdMatchingInventory;
            InventoryVersion = inventoryVersion;
            SharedModules = sharedModules;
            PluginId = pluginId;
            IsBiosPasswordSet = isBiosPasswordSet;
            IsBitLockerSuspended = isBitLockerSuspended;
            IsBitLockerProtectionEnabled = isBitLockerProtectionEnabled;
        }

        /// <summary>
        /// Gets sort order.
        /// </summary>
        public int SortOrder
        {
            get
            {
                if (ComponentType.Equals(ComponentType.Application) || ComponentType.Equals(ComponentType.Application2))
                {
                    return 1;
                }

                if (ComponentType.Equals(ComponentType.Driver) || ComponentType.Equals(ComponentType.IsvDriver))
                {
                    return 2;
                }

                if (ComponentType.Equals(ComponentType.Firmware))
                {
                    return 3;
                }

                if (ComponentType.Equals(ComponentType.Bios))
                {
                    return 4;
                }

                return 0;
            }
        }

        /// <summary>
        /// Adds roots list.
        /// </summary>
        /// <param name="roots">Roots of Releases.</param>
        public void AddRoots(List<Guid> roots)
        {
            Dependencies.Roots.AddRange(roots);
        }

        /// <summary>
        /// Adds parent list.
        /// </summary>
        /// <param name="parents">Parent list of release.</param>
        public void AddRequiredBy(List<Guid> parents)
        {
            Dependencies.RequiredBy.AddRange(parents);
        }

        /// <summary>
        /// Sets has Children flag to true.
        /// </summary>
        /// <param name="b">Is Children Exists.</param>
        public void HasChildren(bool b)
        {
            HasDependency = b;
        }
        
        /// <summary>
        /// Sets has parent flag to true.
        /// </summary>
        /// <param name="b">Is parents exists.</param>
        public void HasParent(bool b)
        {
            IsDependency = b;
        }

        /// <summary>
        /// Sets has reboot requirement flag to true.
        /// </summary>
        /// <param name="isRebootRequired">Is reboot required to finish update.</param>
        public void HasRebootRequirement(bool isRebootRequired)
        {
            IsRebootRequiredToContinue = isRebootRequired;
        }

        /// <summary>
        /// Sets the dependency graph.
        /// </summary>
        /// <param name="dependencyGraph">The dependency list to set.</param>
        public void AddDependencyGraph(UpdateDependency dependencyGraph)
        {
            Dependencies = dependencyGraph;
        }
        #region Overrides

        /// <summary>
        /// Gets the hash code for the this object instance.
        /// </summary>
        /// <returns>A 32-bit signed integer that is the hash code for this instance.</returns>
        public override int GetHashCode()
        {
            return CombineHashCode(Identifier, ReleaseId, Name, VendorVersion, ReleaseDate, Criticality, ComponentType, Category, DownloadUri, FileSize, HashValue, HashAlgorithm);
        }

        /// <summary>
        /// Returns a value indicating whether the specified <see cref="System.Object"/> instance is equal to this instance.
        /// </summary>
        /// <param name="obj">An <see cref="System.Object"/> instance to compare with this instance.</param>
        /// <returns>true if the value of the obj parameter is equal to this instance; otherwise, false.</returns>
        public override bool Equals(object obj)
        {
            if (obj == this)
            {
                return true;
            }

            var comparand = obj as TorritixUpdatePackageInfo;
            if (comparand == null)
            {
                return false;
            }

            return comparand.Identifier == this.Identifier &&
                comparand.ReleaseId == this.ReleaseId &&
                comparand.Name == this.Name &&
                comparand.VendorVersion == this.VendorVersion &&
                comparand.ReleaseDate == this.ReleaseDate &&
                comparand.Criticality == this.Criticality &&
                comparand.ComponentType == this.ComponentType &&
                comparand.Category == this.Category &&
                comparand.DownloadUri == this.DownloadUri &&
                comparand.FileSize == this.FileSize &&
                comparand.HashValue == this.HashValue &&
                comparand.HashAlgorithm == this.HashAlgorithm;
        }

        /// <summary>
        /// Combines multiple hash code into one using <i>exclusive or</i> operator.
        /// </summary>
        /// <param name="objarrProperty">Parameter collection containing hash code of individual objects.</param>
        /// <returns>The resultant combined hash code.</returns>
        public static int CombineHashCode(params object[] objarrProperty)
        {
            return (from item in objarrProperty where item != null select item).Aggregate(0, (hash, item) => hash ^ item.GetHashCode());
        }

        /// <summary>
        /// Sets component and category property values
        /// </summary>
        /// <param name="category">Package category.</param>
        /// <param name="componentType">Package component type.</param>
        public void SetPropertyValues(Category category, ComponentType componentType)
        {
            Category = category;
            ComponentType = componentType;
        }
        #endregion

        /// <summary>
        /// Returns a value, which indicates whether a package is BKC supported or not.
        /// </summary>
        /// <returns>True if package is BKC supported, false otherwise.</returns>
        public bool IsBkcSupportedPackage()
        {
            return this.IsInventoryComponent && this.ComponentType != ComponentType.Firmware && this.ComponentType != ComponentType.Application && this.ComponentType != ComponentType.Application2 && this.ComponentType != ComponentType.Utility;
        }
    }
}
