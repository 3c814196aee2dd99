/*
 * Serializable certification record with a name and a list of ISV products, compared by value.
 * Equals checks the names first and then walks the products pairwise by index, so the same
 * products in a different order are unequal. GetHashCode feeds the same two inputs through
 * TorritixUpdatePackageInfo.CombineHashCode, so the hash follows the data that Equals compares.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Torritix.Obviria.Update
{
    /// <summary>
    /// Encapsulates an ISV certification.
    /// </summary>
    [Serializable]
    [DataContract(Name = "ISVCertification")]
    public class ISVCertification
    {
        #region Data Members

        /// <summary>
        /// Gets the certification name.
        /// </summary>
        [DataMember(Name = "Name")]
        public string Name { get; protected set; }

        /// <summary>
        /// Gets the enumerable certification products.
        /// </summary>
        [DataMember(Name = "Products")]
        public List<ISVProduct> Products { get; protected set; }

        #endregion Data Members

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ISVCertification"/> class.
        /// </summary>
        public ISVCertification()
        { }

        /// <summary>
        /// Initializes a new instance of the <see cref="ISVCertification"/> class.
        /// </summary>
        /// <param name="name">A name of the certification.</param>
        /// <param name="products">Enumerable ISV product information.</param>
        public ISVCertification(string name, List<ISVProduct> products)
        {
            this.Name = name;
            this.Products = products;
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Both instances must have non-null Products, because Count is read from each before any
        /// product is compared.
        /// </summary>
        public override bool Equals(object obj)
        {
            var other = obj as ISVCertification;
            
            // A reference match returns true at once, without walking the products.
            if (obj == this)
            {
                return true;
            }

            if(other == null)
            {
                return false;
            }

            // Cheap checks come first: a different name or product count ends the comparison
            // before the loop runs.
            if (other.Name != this.Name || other.Products.Count != this.Products.Count)
            {
                return false;
            }

            for (int iter = 0; iter < this.Products.Count; iter++)
            {
                // Compares the four product fields directly instead of calling ISVProduct.Equals,
                // using the same field set that method uses. Strings compare with ordinal ==.
                if (this.Products[iter].Name != other.Products[iter].Name
                    || this.Products[iter].ProductID != other.Products[iter].ProductID
                    || this.Products[iter].Version != other.Products[iter].Version
                    || this.Products[iter].AllVersions != other.Products[iter].AllVersions) 
                {
                    return false;
                }
            }

            return true;
        }

        public override int GetHashCode()
        {
            // The product array is hashed first, and that result is then combined with the name.
            return TorritixUpdatePackageInfo.CombineHashCode(Name, TorritixUpdatePackageInfo.CombineHashCode(Products.ToArray()));
        }
        #endregion Methods
    }
}
