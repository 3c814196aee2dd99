/*
 * Serializable ISV product record made of an ID, a name, an all-versions flag and a version
 * string, compared by value. Equals and GetHashCode use the same four fields, so equal products
 * hash alike. The parameterless constructor serves deserialization. AllVersions has a private
 * setter, so only the constructor or deserialization can set it.
 */
using System;
using System.Runtime.Serialization;

namespace Torritix.Obviria.Update
{
    /// <summary>
    /// Encapsulates ISV product information.
    /// </summary>
    [Serializable]
    [DataContract(Name="ISVProduct")]
    public class ISVProduct
    {
        #region Data Members

        /// <summary>
        /// Gets the product ID.
        /// </summary>
        [DataMember(Name = "ProductID")]
        public uint ProductID { get; protected set; }

        /// <summary>
        /// Gets the product name.
        /// </summary>
        [DataMember(Name = "Name")]
        public string Name { get; protected set; }

        /// <summary>
        /// Gets a value indicating whether version independent of product support flag.
        /// </summary>
        [DataMember(Name = "AllVersions")]
        public bool AllVersions { get; private set; }

        /// <summary>
        /// Gets the product version information.
        /// </summary>
        [DataMember(Name = "Version")]
        public string Version { get; protected set; }

        #endregion Data Members

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ISVProduct"/> class.
        /// </summary>
        public ISVProduct()
        { }

        /// <summary>
        /// Initializes a new instance of the <see cref="ISVProduct"/> class.
        /// </summary>
        /// <param name="productID">A product ID.</param>
        /// <param name="name">A product name.</param>
        /// <param name="allVersions">"version" independent of product support.</param>
        /// <param name="version">A product version.</param>
        public ISVProduct(uint productID, string name, bool allVersions, string version = "")
        {
            this.ProductID = productID;
            this.Name = name;
            this.AllVersions = allVersions;
            // version defaults to the empty string when the argument is omitted, so equality
            // against a product built with an explicit version depends on that default.
            this.Version = version;
        }

        #endregion Constructors

        #region Methods

        public override int GetHashCode()
        {
            // The four fields are boxed into an array and passed to the shared CombineHashCode
            // helper, in the same order that Equals checks them.
            return TorritixUpdatePackageInfo.CombineHashCode(new object[] { this.ProductID, this.Name, this.AllVersions, this.Version });
        }

        public override bool Equals(object obj)
        {
            var other = obj as ISVProduct;

            // A reference match returns true at once, before the type test and the field
            // comparisons.
            if (obj == this)
            {
                return true;
            }

            if (other == null)
            {
                return false;
            }

            // Strings compare with ordinal ==, so Version "1.0" and "1.00" differ. AllVersions
            // does not make Version irrelevant: two products that differ only in Version are
            // unequal even when both have AllVersions set.
            return other.ProductID == this.ProductID
                   && other.Name == this.Name 
                   && other.AllVersions == this.AllVersions
                   && other.Version == this.Version;
        }
        #endregion Methods
    }
}
