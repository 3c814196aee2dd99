/*
 * Operation result holding the list of ISV devices found by a validation scan. The empty
 * constructor serves deserialization, and the other stores the given device list as
 * InventoriedDevices.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Torritix.Obviria.Update
{
    /// <summary>
    /// Encapsulates the results of a ISV Validation Scan.
    /// </summary>
    [Serializable]
    [DataContract(Name = "ApplicableIsvUpdatesData")]
    public class ApplicableIsvUpdatesData : OperationResult
    {
        /// <summary>
        /// Gets a collection of update information describing applicable updates for the system.
        /// </summary>
        [DataMember(Name = "InventoriedDevices")]
        public List<IsvDevice> InventoriedDevices { get; protected set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="ApplicableIsvUpdatesData"/> class.
        /// </summary>
        public ApplicableIsvUpdatesData()
        { }

        /// <summary>
        /// Initializes a new instance of the <see cref="ApplicableIsvUpdatesData"/> class with a specified collection of update information.
        /// </summary>
        /// <param name="reportDevices">List of Devices</param>
        public ApplicableIsvUpdatesData(List<IsvDevice> reportDevices)
        {
            // The list reference is kept, not copied, and a null list is stored unchanged.
            this.InventoriedDevices = reportDevices;
        }
    }
}
