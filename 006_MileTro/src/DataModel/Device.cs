/*
 * Describes a device, stored in Devices.Device, with a name, a version string, an optional
 * DeviceType and an optional owning User. Its readings are reached through the DeviceReadings
 * collection, which pairs with the Device navigation on DeviceReading. The constructor seeds that
 * collection so a new device can have readings added before it is saved.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;
using MileTro.Interfaces.DataModel;

namespace MileTro.DataModel
{
	[Table("Devices.Device")]
	public class Device : IDevice
	{
		public Device()
		{
			// Starting with an empty set means DeviceReadings.Add works on a freshly constructed
			// Device. The setter can still replace the set, including with null.
			deviceReadings = new HashSet<DeviceReading>();
		}

		// IBase

		[Key, DatabaseGeneratedAttribute(DatabaseGeneratedOption.Identity)]
		public int ID { get; set; } // Devices.Device.DeviceID (Primary key)
		[StringLength(128), StringIsUnicode(false), Index]
		public string CustomKey { get; set; } // Devices.Device.CustomKey (length: 128)
		[Column(TypeName = "smalldatetime")]
		public DateTime CreatedDate { get; set; } // Devices.Device.CreatedDate
		[Column(TypeName = "smalldatetime"), Index, DontMapListing]
		public DateTime? UpdatedDate { get; set; } // Devices.Device.UpdatedDate
		[Index]
		public bool Active { get; set; } // Devices.Device.Active

		// Device

		[StringLength(256), StringIsUnicode(false), Index]
		public string Name { get; set; } // Devices.Device.Name (length: 256)

		[StringLength(256), StringIsUnicode(false), DontMapListing]
		public string Version { get; set; } // Devices.Device.Version (length: 256)

		/// <summary>
		/// TypeID and UserID are both nullable, so a device can be saved with no type and no user.
		/// </summary>
		[InverseProperty(nameof(ID))]
		[ForeignKey(nameof(Type))]
		public int? TypeID { get; set; } // Devices.Device.TypeID
		public virtual DeviceType Type { get; set; } // FK_Devices.Device_Devices.DeviceType

		private ICollection<DeviceReading> deviceReadings;
		public virtual ICollection<DeviceReading> DeviceReadings
		{
			get { return deviceReadings; }
			set { deviceReadings = value; }
		}

		[InverseProperty(nameof(ID))]
		[ForeignKey(nameof(User))]
		public int? UserID { get; set; } // Devices.Device.UserID
		public virtual User User { get; set; } // Devices.Device.User_UserID

	}
}
