/*
 * Defines a category of device as a lookup row in Devices.DeviceType, which a Device may point at
 * through its nullable TypeID. It carries the shared bookkeeping columns plus a name, display
 * name, description and sort position, and has no links of its own.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;
using MileTro.Interfaces.DataModel;

namespace MileTro.DataModel
{
	[Table("Devices.DeviceType")]
	public class DeviceType : IDeviceType
	{
		// IBase

		[Key, DatabaseGeneratedAttribute(DatabaseGeneratedOption.Identity)]
		public int ID { get; set; } // Devices.DeviceType.DeviceTypeID (Primary key)
		[StringLength(128), StringIsUnicode(false), Index]
		public string CustomKey { get; set; } // Devices.DeviceType.CustomKey (length: 128)
		/// <summary>
		/// CreatedDate uses smalldatetime, which rounds seconds to the nearest minute.
		/// </summary>
		[Column(TypeName = "smalldatetime")]
		public DateTime CreatedDate { get; set; } // Devices.DeviceType.CreatedDate
		[Column(TypeName = "smalldatetime"), Index, DontMapListing]
		public DateTime? UpdatedDate { get; set; } // Devices.DeviceType.UpdatedDate
		/// <summary>
		/// Active is an indexed flag, so filters on active rows can use the index.
		/// </summary>
		[Index]
		public bool Active { get; set; } // Devices.DeviceType.Active

		// ITypableBase

		[StringLength(256), StringIsUnicode(false), Index]
		public string Name { get; set; } // Devices.DeviceType.Name (length: 256)

		[StringIsUnicode(false), DontMapListing]
		public string Description { get; set; } // Devices.DeviceType.Description (length: 2147483647)

		[StringLength(256), StringIsUnicode(false), Index]
		public string DisplayName { get; set; } // Devices.DeviceType.DisplayName (length: 256)

		[Index]
		public int? SortOrder { get; set; } // Devices.DeviceType.SortOrder
	}
}
