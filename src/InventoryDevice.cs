/*
 * Abstract base for every inventoried device, holding a description and the applications tied to
 * it; the KnownType list lets a list typed as InventoryDevice carry each listed subclass through
 * the data contract serializer.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Torritix.Obviria.Update
{
	[Serializable]
	[DataContract(Name = "InventoryDevice")]
	[KnownType(typeof(InventoryComponentDevice))]
	[KnownType(typeof(InventoryPciDevice))]
	[KnownType(typeof(InventorySoftwareComponentDevice))]
	[KnownType(typeof(InventoryApplicationComponentDevice))]
	[KnownType(typeof(InventoryExtensionDevice))]
	public abstract class InventoryDevice
	{
		//============================================
		// Property Definitions
		//============================================
		#region Properties
		[DataMember(Name = "Description")]
		public String Description { get; protected set; }

		[DataMember(Name = "Application")]
		public List<InventoryApplication> Application { get; protected set; }
		#endregion

		//============================================
		// Protected Constructors
		//============================================
		#region Constructors
		/// <exclude/>
		protected InventoryDevice() { }

		protected InventoryDevice(String description, List<InventoryApplication> application)
		{
			Description = description;
			// Stored by reference, unlike Inventory's device list, which is copied; changes to the
			// caller's list show here.
			Application = application;
		}
		#endregion
	}
}
