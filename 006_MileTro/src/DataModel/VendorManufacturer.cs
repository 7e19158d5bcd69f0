/*
 * Maps a row of the Vendors schema's VendorManufacturer table, joining one Vendor to one
 * Manufacturer through two required keys. Beside the shared ID, CustomKey, date and Active columns
 * it has no Name or Description, so the pair of keys is its whole content.
 */
namespace MileTro.DataModel
{
	using System;
	using System.ComponentModel.DataAnnotations.Schema;
	using System.ComponentModel.DataAnnotations;

	using MileTro.Interfaces.DataModel;

	#region Object

	[Table("Vendors.VendorManufacturer")]
	public class VendorManufacturer : IVendorManufacturer
	{

		#region Native Properties
		[Key]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		public int ID { get; set; }
		[StringLength(128)]
		[StringIsUnicode(false)]
		[Index]
		public String CustomKey { get; set; }
		[Column(TypeName = "smalldatetime")]
		public DateTime CreatedDate { get; set; }
		/// <summary>
		/// UpdatedDate is indexed like on the other classes but lacks DontMapListing here.
		/// </summary>
		[Column(TypeName = "smalldatetime")]
		[Index]
		public DateTime? UpdatedDate { get; set; }
		[Index]
		public bool Active { get; set; }
		#endregion

		#region Foreign Key Relationships

		[InverseProperty("ID")]
		[ForeignKey("Manufacturer")]
		public int ManufacturerID { get; set; }
		public virtual Manufacturer Manufacturer { get; set; }

		[InverseProperty("ID")]
		[ForeignKey("Vendor")]
		public int VendorID { get; set; }
		public virtual Vendor Vendor { get; set; }
		#endregion

	}

	#endregion
}
