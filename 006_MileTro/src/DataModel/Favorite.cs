/*
 * Records one favorite, which is an optional product or company marked by a signed-in user or by
 * an anonymous session. Every link here is nullable, and nothing in this class requires exactly
 * one owner or exactly one target.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using MileTro.Interfaces.DataModel;

namespace MileTro.DataModel
{
	[Table("Contacts.Favorite")]
	public class Favorite : IFavorite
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

		public Guid? SessionID { get; set; }

		[ForeignKey("Product")]
		public int? ProductID { get; set; }
		public virtual Product Product { get; set; }

		[ForeignKey("Company")]
		public int? CompanyID { get; set; }
		public virtual Company Company { get; set; }

		[ForeignKey("User")]
		public int? UserID { get; set; }
		public virtual User User { get; set; }
	}
}
