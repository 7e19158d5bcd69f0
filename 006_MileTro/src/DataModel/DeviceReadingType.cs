/*
 * Defines a kind of device reading as a lookup row in Devices.DeviceReadingType. Every
 * DeviceReading references one of these through its required TypeID. Besides the shared
 * bookkeeping and naming columns, it carries a Value string.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;
using MileTro.Interfaces.DataModel;

namespace MileTro.DataModel
{
	[Table("Devices.DeviceReadingType")]
	public class DeviceReadingType : IDeviceReadingType
	{
		// IBase

		[Key, DatabaseGeneratedAttribute(DatabaseGeneratedOption.Identity)]
		public int ID { get; set; } // Devices.DeviceReadingType.DeviceReadingTypeID (Primary key)
		[StringLength(128), StringIsUnicode(false), Index]
		public string CustomKey { get; set; } // Devices.DeviceReadingType.CustomKey (length: 128)
		[Column(TypeName = "smalldatetime")]
		public DateTime CreatedDate { get; set; } // Devices.DeviceReadingType.CreatedDate
		[Column(TypeName = "smalldatetime"), Index, DontMapListing]
		public DateTime? UpdatedDate { get; set; } // Devices.DeviceReadingType.UpdatedDate
		[Index]
		public bool Active { get; set; } // Devices.DeviceReadingType.Active

		// ITypableBase

		[StringLength(256), StringIsUnicode(false), Index]
		public string Name { get; set; } // Devices.DeviceReadingType.Name (length: 256)

		[StringIsUnicode(false), DontMapListing]
		public string Description { get; set; } // Devices.DeviceReadingType.Description (length: 2147483647)

		[StringLength(256), StringIsUnicode(false), Index]
		public string DisplayName { get; set; } // Devices.DeviceReadingType.DisplayName (length: 256)

		/// <summary>
		/// SortOrder is indexed and nullable, so a type with no position holds null here.
		/// </summary>
		[Index]
		public int? SortOrder { get; set; } // Devices.DeviceReadingType.SortOrder
	
		/// <summary>
		/// Unlike the other text fields here, Value has no StringLength or StringIsUnicode
		/// attribute, so neither setting applies to it.
		/// </summary>
		public string Value { get; set; } // Devices.DeviceReadingType.Value
	}
}
