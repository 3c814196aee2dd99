using System;
using System.Linq;

// ReSharper disable once CheckNamespace
namespace Torritix.Obviria.FrameworkCore
{
    internal class ObjectEx
    {
        /// <summary>
        /// Represents an empty object with no method or property.
        /// </summary>
        public static readonly ObjectEx Empty = new ObjectEx();

        #region Functions

        /// <summary>
        /// Combines multiple hash code into one using exclusive or.
        /// </summary>
        /// <param name="objarrProperty">Parameter collection containing hash code of individual objects.</param>
        /// <returns>The resultant combined hash code.</returns>
        public static int CombineHashCode(params object[] objarrProperty)
        {
            return (from item in objarrProperty where item != null select item).Aggregate(0, (hash, item) => hash ^ item.GetHashCode());
        }

        /// <summary>
        /// Compare two object for equality.
        /// </summary>
        /// <typeparam name="T1">Type of first object.</typeparam>
        /// <typeparam name="T2">Type of second object.</typeparam>
        /// <param name="objValue1">An objValue2 instance to compare with this instance.</param>
        /// <param name="objValue2">An <see cref="System.Object"/> instance to compare with this instance.</param>
        /// <param name="fnEquals">Equality function delegate to compare object of type T1 and T2.</param>
        /// <returns>True if two object are equal; otherwise, false.</returns>
        public static bool Equals<T1, T2>(T1 objValue1, T2 objValue2, Func<T1, T2, bool> fnEquals) where T1 : class where T2 : class
        {
            if (objValue1 == objValue2)
            {
                return true;
            }

            if (objValue1 == null || objValue2 == null)
            {
                return false;
            }

            return fnEquals(objValue1, objValue2);
        }
        #endregion
    }
}
