/*
 * Links one recall notice to one affected product, with an optional decimal quantity. Both keys
 * are required ints, and the row's own key is an identity ID, so the same notice and product pair
 * can appear in more than one row. A null Quantity means no count was given.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using MileTro.Interfaces.DataModel;

namespace MileTro.DataModel
{
	[Table("Products.RecallNoticeProduct")]
	public class RecallNoticeProduct : IRecallNoticeProduct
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

		[DecimalPrecision(18, 4)]
		public decimal? Quantity { get; set; }

		[ForeignKey("RecallNotice")]
		public int RecallNoticeID { get; set; }
		public virtual RecallNotice RecallNotice { get; set; }

		[ForeignKey("Product")]
		public int ProductID { get; set; }
		public virtual Product Product { get; set; }
	}
}
