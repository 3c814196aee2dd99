/*
 * Defines the set of update component types the same way Category defines categories: static
 * fields pairing a ComponentTypeValue code with a name, a reflection-built map of known codes, and
 * equality, hashing and ToString by code alone. TryCreate and Create check a code against the map
 * and hand back a new instance carrying the caller's name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Torritix.Obviria.Update
{
	[Serializable]
	[DataContract(Name = "ComponentType")]
	public struct ComponentType
	{
		//============================================
		// Constant Definitions
		//============================================
		#region Fields

		public static readonly ComponentType Bundle = new ComponentType(new ComponentTypeValue("SBDL"), "Bundle");

		public static readonly ComponentType Firmware = new ComponentType(new ComponentTypeValue("FRMW"), "Firmware");

		public static readonly ComponentType Bios = new ComponentType(new ComponentTypeValue("BIOS"), "BIOS");

		public static readonly ComponentType Application = new ComponentType(new ComponentTypeValue("APAC"), "Application");

		/// <summary>
		/// Application and Application2 share the name "Application" but have different codes, so
		/// they are distinct map entries and compare unequal; codes must be unique, names need not
		/// be.
		/// </summary>
		public static readonly ComponentType Application2 = new ComponentType(new ComponentTypeValue("APP"), "Application");

		public static readonly ComponentType Driver = new ComponentType(new ComponentTypeValue("DRVR"), "Driver");

		/// <summary>
		/// ComponentTypeValue accepts only upper-case letters, so a code such as "ISVDRVR" passes
		/// while one with a digit or underscore would throw during type initialization.
		/// </summary>
		public static readonly ComponentType IsvDriver = new ComponentType(new ComponentTypeValue("ISVDRVR"), "ISV_Driver");

		public static readonly ComponentType Utility = new ComponentType(new ComponentTypeValue("UTIL"), "Utility");

		/// <summary>
		/// Must remain after every ComponentType field, since static initializers run in textual
		/// order and the scan reads whatever each field holds at that moment; a repeated code makes
		/// ToDictionary throw and the type fail to load.
		/// </summary>
		private static readonly Dictionary<ComponentTypeValue, ComponentType> _ComponentTypeValueToComponentTypeMap =
			(from item in typeof(ComponentType).GetFields(System.Reflection.BindingFlags.Static |
				System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.DeclaredOnly)
					where item.FieldType == typeof(ComponentType)
					select item.GetValue(null)).Cast<ComponentType>().
				ToDictionary(item => item.Value, item => item);
		#endregion

		//============================================
		// Property Definitions
		//============================================
		#region Properties

		private ComponentTypeValue _Value;
		[DataMember(Name = "Value")]
		public ComponentTypeValue Value
		{
			get { return _Value; }

			private set { _Value = value; }
		}

		private string _Name;
		[DataMember(Name = "Name")]
		public String Name
		{
			get { return _Name; }

			private set { _Name = value; }
		}

		#endregion

		//============================================
		// Constructors
		//============================================
		#region Constructors

		private ComponentType(ComponentTypeValue value) : this(value, null)
		{
		}

		private ComponentType(ComponentTypeValue value, string name)
		{
			_Value = value;
			_Name = name;
		}
		#endregion

		//============================================
		// Override Definitions
		//============================================
		#region Override Definitions

		/// <exclude/>
		public override int GetHashCode()
		{
			return _Value.GetHashCode();
		}

		/// <exclude/>
		public override bool Equals(object obj)
		{
		    if (!(obj is ComponentType))
		    {
		        return false;
		    }

			var componentType = (ComponentType)obj;
			// Compares codes only, so ComponentType.Create(Driver.Value, "x") equals Driver.
			return _Value == componentType._Value;
		}

		/// <exclude/>
		public override string ToString()
		{
			// Returns the code through ComponentTypeValue's implicit string conversion, not the
			// name.
			return _Value;
		}
		#endregion

		//============================================
		// Operator Definitions
		//============================================
		#region Operator Definitions

		/// <exclude/>
		public static bool operator ==(ComponentType left, ComponentType right)
		{
			return Equals(left, right);
		}

		/// <exclude/>
		public static bool operator !=(ComponentType left, ComponentType right)
		{
			return !Equals(left, right);
		}
		#endregion

		//============================================
		// Helper Functions
		//============================================
		#region Helpers

		public static ComponentType Create(ComponentTypeValue componentTypeValue, string name)
		{
			ComponentType componentType;
			if(TryCreate(componentTypeValue, name, out componentType))
				return componentType;

			throw new ArgumentException(string.Format("Unable to map component type value '{0}' to a ComponentType", componentTypeValue));
		}

		public static bool TryCreate(ComponentTypeValue componentTypeValue, string name, out ComponentType componentType)
		{
            // Built before the lookup, so the out value holds the caller's code and name even when
            // false is returned.
            componentType = new ComponentType(componentTypeValue, name);
			return _ComponentTypeValueToComponentTypeMap.ContainsKey(componentTypeValue);
		}
		#endregion
	}
}
