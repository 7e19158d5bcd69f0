/*
 * Entity Framework entity for a postal address, mapped to table Geography.Address with an identity
 * key. Contacts point at it as their address or their shipping address. It points on to optional
 * country, region and district rows through nullable foreign keys. Its two smalldatetime columns
 * hold dates only from 1900-01-01 to 2079-06-06, to the minute, so seconds are rounded and a date
 * outside that range fails when saved.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using MileTro.Interfaces.DataModel;

namespace MileTro.DataModel
{
	[Table("Geography.Address")]
	public class Address : IAddress
	{
		/// <summary>
		/// Both collections start empty, so contacts can be attached to a new address before it is
		/// saved, with no null check.
		/// </summary>
		public Address()
		{
			Contacts = new HashSet<Contact>();
			ShippingContacts = new HashSet<Contact>();
		}

		[Key]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		public int ID { get; set; }

		[StringLength(128)]
		[StringIsUnicode(false)]
		[Index]
		public string CustomKey { get; set; }

		[Column(TypeName = "smalldatetime")]
		public DateTime CreatedDate { get; set; }

		[Column(TypeName = "smalldatetime")]
		[Index]
		[DontMapListing]
		public DateTime? UpdatedDate { get; set; }

		[Index]
		public bool Active { get; set; }

		[StringLength(256)]
		[StringIsUnicode(false)]
		[Index]
		public string Name { get; set; }

		[StringIsUnicode(false)]
		[DontMapListing]
		public string Description { get; set; }

		[StringLength(64)]
		[StringIsUnicode(false)]
		[Index]
		public string Phone { get; set; }

		[StringLength(64)]
		[StringIsUnicode(false)]
		[Index]
		public string Fax { get; set; }

		[StringLength(256)]
		[StringIsUnicode(false)]
		[Index]
		public string Email { get; set; }

		[StringIsUnicode(false)]
		public string Company { get; set; }

		[StringIsUnicode(false)]
		public string Street1 { get; set; }

		[StringIsUnicode(false)]
		public string Street2 { get; set; }

		[StringIsUnicode(false)]
		public string Street3 { get; set; }

		[StringIsUnicode(false)]
		public string City { get; set; }

		[StringLength(64)]
		[StringIsUnicode(false)]
		public string PostalCode { get; set; }

		[DecimalPrecision(18, 4)]
		public decimal? Latitude { get; set; }

		[DecimalPrecision(18, 4)]
		public decimal? Longitude { get; set; }

		[ForeignKey("Country")]
		public int? CountryID { get; set; }
		public virtual Country Country { get; set; }

		[ForeignKey("Region")]
		public int? RegionID { get; set; }
		public virtual Region Region { get; set; }

		[ForeignKey("District")]
		public int? DistrictID { get; set; }
		public virtual District District { get; set; }

		/// <summary>
		/// There are two collections because Contact refers to Address twice, through its Address
		/// and ShippingAddress properties.
		/// </summary>
		public virtual ICollection<Contact> Contacts { get; set; }

		public virtual ICollection<Contact> ShippingContacts { get; set; }
	}
}
