/*
 * Maps a manufacturer record with contact details, an optional address and three collections:
 * notes, the products it makes through ManufacturerProduct rows, and its vendor links through
 * VendorManufacturer rows. The constructor fills each collection with an empty HashSet, so a new
 * instance can be added to without null checks. The virtual members let Entity Framework load or
 * replace these collections.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using MileTro.Interfaces.DataModel;

namespace MileTro.DataModel
{
	[Table("Manufacturers.Manufacturer")]
	public class Manufacturer : IManufacturer
	{
		private ICollection<Note> notes;
		private ICollection<ManufacturerProduct> manufacturerProducts;
		private ICollection<VendorManufacturer> vendorManufacturers;
		public Manufacturer()
		{
			manufacturerProducts = new HashSet<ManufacturerProduct>();
			vendorManufacturers = new HashSet<VendorManufacturer>();
			notes = new HashSet<Note>();
		}

		[Key]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		public int ID { get; set; }

		[StringLength(128), StringIsUnicode(false)]
		[Index]
		public string CustomKey { get; set; }

		[Column(TypeName = "smalldatetime")]
		public DateTime CreatedDate { get; set; }

		[Column(TypeName = "smalldatetime")]
		[DontMapListing]
		[Index]
		public DateTime? UpdatedDate { get; set; }

		[Index]
		public bool Active { get; set; }

		[StringLength(256), StringIsUnicode(false)]
		[Index]
		public string Name { get; set; }

		[StringIsUnicode(false), DontMapListing]
		public string Description { get; set; }

		[StringLength(64), StringIsUnicode(false)]
		[Index]
		public string Phone { get; set; }

		[StringLength(64), StringIsUnicode(false)]
		[Index]
		public string Fax { get; set; }

		[StringLength(256), StringIsUnicode(false)]
		[Index]
		public string Email { get; set; }

		/// <summary>
		/// The setter can replace the set made in the constructor, null included, so code that
		/// assigns it becomes responsible for keeping it usable.
		/// </summary>
		public virtual ICollection<Note> Notes
		{
			get { return notes; }
			set { notes = value; }
		}

		/// <summary>
		/// AddressID is nullable, so a manufacturer may exist without an address; ForeignKey names
		/// the Address navigation property that this column backs.
		/// </summary>
		[ForeignKey("Address")]
		[InverseProperty("ID")]
		public int? AddressID { get; set; }

		[ForceMapLite]
		public virtual Address Address { get; set; }

		public virtual ICollection<ManufacturerProduct> ManufacturerProducts
		{
			get { return manufacturerProducts; }
			set { manufacturerProducts = value; }
		}

		public virtual ICollection<VendorManufacturer> VendorManufacturers
		{
			get { return vendorManufacturers; }
			set { vendorManufacturers = value; }
		}
	}
}
