/*
 * Entity Framework entity for a discount, mapped to Discounts.Discount with an identity key. It
 * holds the amount as a decimal Value beside an integer ValueType, optional rounding settings,
 * optional start and end dates, an optional usage limit and a Priority byte from 0 to 255. Codes,
 * products, product types and categories each attach through their own table, and the constructor
 * starts all four collections empty.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using MileTro.Interfaces.DataModel;

namespace MileTro.DataModel
{
	[Table("Discounts.Discount")]
	public class Discount : IDiscount
	{
		public Discount()
		{
			Codes = new HashSet<DiscountCode>();
			Products = new HashSet<DiscountProduct>();
			ProductTypes = new HashSet<DiscountProductType>();
			Categories = new HashSet<DiscountCategory>();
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

		/// <summary>
		/// DiscountTypeID is a plain int with no foreign key or navigation property here, so this
		/// mapping ties it to no other table.
		/// </summary>
		public int DiscountTypeID { get; set; }

		public int ValueType { get; set; }

		[DecimalPrecision(18, 4)]
		public decimal Value { get; set; }

		public int? RoundingOperation { get; set; }

		public int? RoundingType { get; set; }

		public DateTime? StartDate { get; set; }

		public DateTime? EndDate { get; set; }

		public int? UsageLimit { get; set; }

		public bool UsageLimitByUser { get; set; }

		public byte Priority { get; set; }

		public bool CanCombine { get; set; }

		public bool Enable { get; set; }

		public virtual ICollection<DiscountCode> Codes { get; set; }

		public virtual ICollection<DiscountProduct> Products { get; set; }

		public virtual ICollection<DiscountProductType> ProductTypes { get; set; }

		public virtual ICollection<DiscountCategory> Categories { get; set; }
	}
}
