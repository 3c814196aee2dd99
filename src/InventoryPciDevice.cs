/*
 * Describes a device found on the PCI bus by its vendor, sub-vendor, device and sub-device IDs and
 * its bus, device and function location, on top of the description and applications kept by
 * InventoryDevice.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Torritix.Obviria.Update
{
	[DataContract(Name = "InventoryPciDevice")]
	public class InventoryPciDevice : InventoryDevice
	{
		//============================================
		// Public Property Definitions
		//============================================
		#region Properties
		[DataMember(Name = "VendorId")]
		public String VendorId { get; protected set; }

		[DataMember(Name = "SubVendorId")]
		public String SubVendorId { get; protected set; }

		[DataMember(Name = "DeviceId")]
		public String DeviceId { get; protected set; }

		[DataMember(Name = "SubDeviceId")]
		public String SubDeviceId { get; protected set; }

		[DataMember(Name = "Bus")]
		public String Bus { get; protected set; }

		[DataMember(Name = "Device")]
		public String Device { get; protected set; }

		[DataMember(Name = "Function")]
		public String Function { get; protected set; }
		#endregion

		//============================================
		// Public Constructors
		//============================================
		#region Constructors
		/// <exclude/>
		public InventoryPciDevice() { }

		/// <summary>
		/// All IDs and location parts are strings stored as given, with no format or null check;
		/// description and applications go to the base constructor.
		/// </summary>
		public InventoryPciDevice(String vendorId, String subVendorId, String deviceId, String subDeviceId, String bus, String device, String function, String description, List<InventoryApplication> applications) : base(description, applications)
		{
			VendorId = vendorId;
			SubVendorId = subVendorId;
			DeviceId = deviceId;
			SubDeviceId = subDeviceId;
			Bus = bus;
			Device = device;
			Function = function;
		}
		#endregion
	}
}
