/*
 * Holds one price-rounding rule, selected by string keys for price point, product and currency and
 * by unit of measure, rather than by foreign keys. RoundHow, RoundTo and RoundingAmount are plain
 * ints with no enum or range here, so this class places no limit on their values.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using MileTro.Interfaces.DataModel;

namespace MileTro.DataModel
{
	[Table("Pricing.PriceRounding")]
	public class PriceRounding : IPriceRounding
	{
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

		/// <summary>
		/// Each key has the same 128-character cap as CustomKey and no index of its own.
		/// </summary>
		[StringLength(128)]
		[StringIsUnicode(false)]
		public string PricePointKey { get; set; }

		[StringLength(128)]
		[StringIsUnicode(false)]
		public string ProductKey { get; set; }

		[StringLength(128)]
		[StringIsUnicode(false)]
		public string CurrencyKey { get; set; }

		[StringLength(64)]
		[StringIsUnicode(false)]
		public string UnitOfMeasure { get; set; }

		public int RoundHow { get; set; }

		public int RoundTo { get; set; }

		public int RoundingAmount { get; set; }
	}
}
