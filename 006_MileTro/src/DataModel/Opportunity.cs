/*
 * Tracks a sales opportunity for a required account, with stage, type, close date, two
 * probabilities and up to three optional contacts. StageName and Type are free strings, not lookup
 * links.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using MileTro.Interfaces.DataModel;

namespace MileTro.DataModel
{
	[Table("Contacts.Opportunities")]
	public class Opportunity : IOpportunity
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

		[StringIsUnicode(false)]
		public string StageName { get; set; }

		[StringIsUnicode(false)]
		public string Type { get; set; }

		[StringIsUnicode(false)]
		public string DeliveryInstructions { get; set; }

		/// <summary>
		/// PurchaseOrder here is a plain string, not a link to the PurchaseOrder entity, so it
		/// carries no key or navigation.
		/// </summary>
		[StringIsUnicode(false)]
		public string PurchaseOrder { get; set; }

		/// <summary>
		/// CloseDate has no smalldatetime column type, unlike CreatedDate, so it keeps the seconds
		/// that smalldatetime rounds away. For example, 10:15:29 becomes 10:15 in CreatedDate, and
		/// 10:15:30 becomes 10:16.
		/// </summary>
		public DateTime? CloseDate { get; set; }

		[DecimalPrecision(18, 4)]
		public decimal? ProbabilityOfClose { get; set; }

		[DecimalPrecision(18, 4)]
		public decimal? ProbabilityOfWin { get; set; }

		[ForeignKey("Account")]
		public int AccountID { get; set; }
		public virtual Account Account { get; set; }

		[ForeignKey("PrimaryContact")]
		public int? PrimaryContactID { get; set; }
		public virtual Contact PrimaryContact { get; set; }

		[ForeignKey("ClientProjectContact")]
		public int? ClientProjectContactID { get; set; }
		public virtual Contact ClientProjectContact { get; set; }

		[ForeignKey("OFTDeliveryContact")]
		public int? OFTDeliveryContactID { get; set; }
		public virtual Contact OFTDeliveryContact { get; set; }
	}
}
