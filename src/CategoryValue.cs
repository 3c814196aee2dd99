/*
 * Wraps the string code behind a Category and checks on construction that it is made only of
 * upper-case letters. It converts implicitly to string and explicitly from string, and compares by
 * its string.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;

namespace Torritix.Obviria.Update
{
	[Serializable]
	[DataContract(Name = "CategoryValue")]
	public struct CategoryValue
	{
		//============================================
		// Field Definitions
		//============================================
		#region Fields

		[DataMember(Name = "Value")]
		private readonly string _Value;
		#endregion

		//============================================
		// Constructors
		//============================================
		#region Constructors

		public CategoryValue(string value)
		{
			if (value == null) throw new ArgumentNullException("value");
			// Char.IsUpper is tested on every character, so "BI" passes while "Bi" or "B1"
			// throws ArgumentException.
			if (!(value.All(Char.IsUpper))) throw new ArgumentException("Category value '" + value + "' does not match expected pattern - upper case characters");

			_Value = value;
		}
		#endregion

		//============================================
		// Override Definitions
		//============================================
		#region Override Definitions

		/// <exclude/>
		public override int GetHashCode()
		{
			return _Value?.GetHashCode() ?? 0;
		}

		/// <exclude/>
		public override Boolean Equals(object obj)
		{
		    if (!(obj is CategoryValue))
		    {
		        return false;
		    }

		    var categoryValue = (CategoryValue)obj;
			// The string == compares ordinally and case-sensitively, matching the upper-case-only
			// rule enforced by the constructor.
			return _Value == categoryValue._Value;
		}

		/// <exclude/>
		public override String ToString()
		{
			return _Value;
		}
		#endregion

		//============================================
		// Operator Definitions
		//============================================
		#region Operator Definitions

		/// <exclude/>
		public static implicit operator string (CategoryValue categoryValue)
		{
			return categoryValue._Value;
		}

		/// <exclude/>
		public static explicit operator CategoryValue(string value)
		{
			// Explicit because it runs the constructor checks and can throw; the reverse
			// conversion above is implicit because it cannot fail.
			return new CategoryValue(value);
		}

		/// <exclude/>
		public static bool operator ==(CategoryValue left, CategoryValue right)
		{
			// Goes through the boxed Equals override, so == and != compare the wrapped strings.
			return Equals(left, right);
		}

		/// <exclude/>
		public static bool operator !=(CategoryValue left, CategoryValue right)
		{
			return !Equals(left, right);
		}

		#endregion
	}
}
