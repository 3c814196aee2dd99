namespace Torritix.Obviria.Update
{
    /// <summary>
    /// Represents Required and Exclude filter.
    /// </summary>
    public sealed class SoftwareComponentFilter
    {                    
        /// <summary>
        /// Gets release Id.
        /// </summary>
        public string ReleaseId { get; }

        /// <summary>
        /// Gets Component types.
        /// </summary>
        public ComponentType ComponentType { get; }

        /// <summary>
        /// Gets Criticality.
        /// </summary>
        public Criticality Criticality { get; }

        /// <summary>
        /// Gets Category.
        /// </summary>
        public Category Category { get; }

        /// <summary>
        /// Gets a value indicating whether the package is inventory component or not.
        /// </summary>
        public bool IsInventoryComponent { get; }

        /// <summary>
        /// Gets a value indicating whether the package is ISV locked or not.
        /// </summary>
        public bool IsIsvLocked { get; }

        /// <summary>
        /// Initializes a new instance of <see cref="SoftwareComponentFilter"/> class.
        /// </summary>
        /// <param name="update">Torritix Update package information.</param>
        public SoftwareComponentFilter(TorritixUpdatePackageInfo update)
        {
            this.ReleaseId = update.ReleaseId;
            this.ComponentType = update.ComponentType;
            this.Criticality = update.Criticality;
            this.Category = update.Category;
            this.IsInventoryComponent = update.IsInventoryComponent;
            this.IsIsvLocked = update.IsIsvLocked;
        }
    }
}
