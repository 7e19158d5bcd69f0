/*
 * Join entity linking one manufacturer to one product, with its own identity key, custom key,
 * timestamps and active flag.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using MileTro.Interfaces.DataModel;

namespace MileTro.DataModel
{
	[Table("Manufacturers.ManufacturerProduct")]
	public class ManufacturerProduct : IManufacturerProduct
	{
		[Key]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		public int ID { get; set; }

		[StringLength(128), StringIsUnicode(false)]
		[Index]
		public string CustomKey { get; set; }

		[Column(TypeName = "smalldatetime")]
		public DateTime CreatedDate { get; set; }

		[Column(TypeName = "smalldatetime")]
		[Index]
		public DateTime? UpdatedDate { get; set; }

		[Index]
		public bool Active { get; set; }

		/// <summary>
		/// ProductID and ManufacturerID are non-nullable ints, so both relationships are required
		/// and a new link needs both set before it is saved.
		/// </summary>
		[ForeignKey("Product")]
		[InverseProperty("ID")]
		public int ProductID { get; set; }

		public virtual Product Product { get; set; }

		[ForeignKey("Manufacturer")]
		[InverseProperty("ID")]
		public int ManufacturerID { get; set; }

		public virtual Manufacturer Manufacturer { get; set; }
	}
}
