/*
 * Stores one reading taken from a device in Devices.DeviceReading: the raw value as text, when it
 * was taken, a ketone flag and a two-character flag. Every reading must carry a DeviceReadingType
 * through the non-nullable TypeID. DeviceID is nullable, so a reading can be saved without a
 * device.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;
using MileTro.Interfaces.DataModel;

namespace MileTro.DataModel
{
	[Table("Devices.DeviceReading")]
	public class DeviceReading : IDeviceReading
	{
		// IBase

		[Key, DatabaseGeneratedAttribute(DatabaseGeneratedOption.Identity)]
		public int ID { get; set; } // Devices.DeviceReading.DeviceReadingID (Primary key)
		[StringLength(128), StringIsUnicode(false), Index]
		public string CustomKey { get; set; } // Devices.DeviceReading.CustomKey (length: 128)
		[Column(TypeName = "smalldatetime")]
		public DateTime CreatedDate { get; set; } // Devices.DeviceReading.CreatedDate
		[Column(TypeName = "smalldatetime"), Index, DontMapListing]
		public DateTime? UpdatedDate { get; set; } // Devices.DeviceReading.UpdatedDate
		[Index]
		public bool Active { get; set; } // Devices.DeviceReading.Active
		// IHaveATypeBase<DeviceReadingType>
		[InverseProperty(nameof(ID))]
		[ForeignKey(nameof(Type))]
		public int TypeID { get; set; } // Devices.DeviceReading.TypeID
		[ForceMapLite]
		public virtual DeviceReadingType Type { get; set; } // FK_Devices.DeviceReading_Devices.DeviceReadingType

		// DeviceReading

		[InverseProperty(nameof(ID))]
		[ForeignKey(nameof(Device))]
		public int? DeviceID { get; set; } // Devices.DeviceReading.DeviceID
		public virtual Device Device { get; set; } // FK_Devices.DeviceReading_Devices.Device
		/// <summary>
		/// Reading is kept as text with no length limit rather than as a number, so values are
		/// stored exactly as given.
		/// </summary>
		public string Reading { get; set; } // Devices.DeviceReading.Reading
		/// <summary>
		/// ReadingDate has no smalldatetime column type, so unlike CreatedDate it uses the default
		/// DateTime mapping and keeps its seconds.
		/// </summary>
		public DateTime ReadingDate { get; set; } // Devices.DeviceReading.ReadingDate
		public bool IsKetone { get; set; } // Devices.DeviceReading.IsKetone
		[StringLength(2), StringIsUnicode(false)]
		public string LHFlag { get; set; } // Devices.DeviceReading.LHFlag (LO, HI, O or N)

	}
}
