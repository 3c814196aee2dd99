/*
 * Snapshot of one computer's inventory: when it was taken, its operating system, its system
 * details and the list of devices found.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Torritix.Obviria.Update
{
	[Serializable]
	[DataContract(Name = "Inventory")]
	public class Inventory
	{
		//============================================
		// Property Definitions
		//============================================
		#region Properties
		[DataMember(Name = "Timestamp")]
		public DateTime Timestamp { get; protected set; }

		[DataMember(Name = "OperatingSystem")]
		public InventoryOperatingSystem OperatingSystem { get; protected set; }

		[DataMember(Name = "System")]
		public InventorySystem System { get; protected set; }

		[DataMember(Name = "DeviceList")]
		public List<InventoryDevice> DeviceList { get; protected set; }
		#endregion

		//============================================
		// Public Constructors
		//============================================
		#region Constructors
		/// <exclude/>
		public Inventory() { }

		public Inventory(DateTime timestamp, InventoryOperatingSystem operatingSystem, InventorySystem system, List<InventoryDevice> deviceList)
		{
			Timestamp = timestamp;
			OperatingSystem = operatingSystem;
			System = system;
			// ToList copies the list, so later changes to the caller's list do not reach this
			// inventory; a null list makes ToList throw ArgumentNullException.
			DeviceList = deviceList.ToList();
		}
		#endregion
	}
}
