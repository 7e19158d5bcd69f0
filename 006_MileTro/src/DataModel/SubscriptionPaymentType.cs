/*
 * Maps one row of Payments.SubscriptionPaymentType to settable properties through Entity Framework
 * attributes; it holds no logic, so the column types, lengths and indexes below fix the stored
 * shape.
 */
namespace MileTro.DataModel
{
	using System;
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;
	using Interfaces.DataModel;
	using EntityBase = Interfaces.DataModel.IBase;

	[Table( "Payments.SubscriptionPaymentType" )]
	public class SubscriptionPaymentType : ISubscriptionPaymentType
	{
		#region IBase Members
		/// <summary>
		/// The database assigns ID on insert, so a new entity keeps 0 until it is saved.
		/// </summary>
		[Key]
		[DatabaseGenerated( DatabaseGeneratedOption.Identity )]
		public int ID { get; set; }

		[StringLength( 128 ), StringIsUnicode( false )]
		[Index]
		public string CustomKey { get; set; }

		/// <summary>
		/// smalldatetime keeps only whole minutes and a narrower range than DateTime, so an unset
		/// DateTime.MinValue cannot be stored.
		/// </summary>
		[Column( TypeName = "smalldatetime" )]
		public DateTime CreatedDate { get; set; }

		[Column( TypeName = "smalldatetime" )]
		[Index]
		[DontMapListing]
		public DateTime? UpdatedDate { get; set; }
		#endregion

		#region ITypableBase Members
		[Index]
		public bool Active { get; set; }
		#endregion

		#region INameableBase Members
		[StringLength( 256 ), StringIsUnicode( false )]
		[Index]
		public string Name { get; set; }
		[StringIsUnicode( false )]
		[DontMapListing]
		public string Description { get; set; }
		#endregion

		[StringLength( 256 ), StringIsUnicode( false )]
		[Index]
		public string DisplayName { get; set; }

		[Index]
		public int? SortOrder { get; set; }

		#region SubscriptionPaymentType Members
		#endregion
	}
}
