using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Torritix.Obviria.FrameworkCore;

namespace Torritix.Obviria.Update
{
    /// <summary>
    /// Represents a update package's dependency.
    /// </summary>
    [Serializable]
    [DataContract(Name = "UpdateDependency")]
    public class UpdateDependency
    {
        /// <summary>
        /// Gets List of dependencies required by the package.
        /// </summary>
        [DataMember(Name = "Requires")]
        public List<Guid> Requires { get; protected set; }

        /// <summary>
        /// Gets List of dependencies required by any other package.
        /// </summary>
        [DataMember(Name = "RequiredBy")]
        public List<Guid> RequiredBy { get; protected set; }

        /// <summary>
        /// Gets List of roots.
        /// </summary>
        [DataMember(Name = "Roots")]
        public List<Guid> Roots { get; protected set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="UpdateDependency"/> class for serialization.
        /// </summary>
        public UpdateDependency() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="UpdateDependency"/> class.
        /// </summary>
        /// <param name="requires">List of dependencies required by the package.</param>
        /// <param name="requiredBy">List of dependencies required by any other package.</param>
        /// <param name="roots">List of roots.</param>
        public UpdateDependency(List<Guid> requires, List<Guid> requiredBy, List<Guid> roots)
        {
            Requires = requires;
            RequiredBy = requiredBy;
            Roots = roots;
        }

        /// <summary>
        /// Gets the hash code for the this object instance.
        /// </summary>
        /// <returns>A 32-bit signed integer that is the hash code for this instance.</returns>
        public override int GetHashCode()
        {
            int requiresHash = 0;
            if (this.Requires != null && this.Requires.Any())
            {
                var arrItem = from item in this.Requires select item.ToString();
                requiresHash = TorritixUpdatePackageInfo.CombineHashCode(arrItem.ToArray());
            }

            int requiredByHash = 0;
            if (this.RequiredBy != null && this.RequiredBy.Any())
            {
                var arrItem = from item in this.RequiredBy select item.ToString();
                requiredByHash = TorritixUpdatePackageInfo.CombineHashCode(arrItem.ToArray());
            }

            int rootsHash = 0;
            if (this.Roots != null && this.Roots.Any())
            {
                var arrItem = from item in this.Roots select item.ToString();
                rootsHash = TorritixUpdatePackageInfo.CombineHashCode(arrItem.ToArray());
            }

            return TorritixUpdatePackageInfo.CombineHashCode(requiresHash, requiredByHash, rootsHash);
        }

        /// <summary>
        /// Returns a value indicating whether the specified <see cref="System.Object"/> instance is equal to this instance.
        /// </summary>
        /// <param name="obj">An <see cref="System.Object"/> instance to compare with this instance.</param>
        /// <returns>true if the value of the obj parameter is equal to this instance; otherwise, false.</returns>
        public override bool Equals(object obj)
        {
            var target = obj as UpdateDependency;

            if (obj == this)
            {
                return true;
            }

            if (target == null)
            {
                return false;
            }

            return IsListEqual(target.Requires, this.Requires) && IsListEqual(target.RequiredBy, this.RequiredBy) && IsListEqual(target.Roots, this.Roots);
        }

        /// <summary>
        /// Compares two lists.
        /// </summary>
        /// <param name="requested">List of items.</param>
        /// <param name="scanned">List of items.</param>
        /// <returns>True if both the list are equal, false otherwise.</returns>
        private static bool IsListEqual(List<Guid> requested, List<Guid> scanned)
        {
            if (requested == null && scanned == null)
            {
                return true;
            }

            if (requested == null || scanned == null || requested.Count != scanned.Count)
            {
                return false;
            }

            for (int i = 0; i < requested.Count; i++)
            {
                if (requested[i] != scanned[i])
                {
                    return false;
                }
            }

            return true;
        }
    }
}
