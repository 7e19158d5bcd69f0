/*
 * Maps a link between one sales order and one payment to the Payments.SalesOrderPayment table.
 * Several rows let one order carry many payments, or one payment cover many orders.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using MileTro.Interfaces.DataModel;

namespace MileTro.DataModel
{
	[Table( "Payments.SalesOrderPayment" )]
	public class SalesOrderPayment : ISalesOrderPayment
	{
		#region Primary Key

		[Key]
		[DatabaseGenerated( DatabaseGeneratedOption.Identity )]
		public int ID { get; set; }
		#endregion

		#region Foreign Keys

		/// <summary>
		/// Both keys are non-nullable integers, so each row needs an existing Payment and
		/// SalesOrder when it is saved.
		/// </summary>
		[InverseProperty( "ID" )]
		[ForeignKey( "Payment" )]
		public int PaymentID { get; set; }
		public virtual Payment Payment { get; set; }
		[InverseProperty( "ID" )]
		[ForeignKey( "SalesOrder" )]
		public int SalesOrderID { get; set; }
		public virtual SalesOrder SalesOrder { get; set; }

		#endregion

		#region Options

		[StringLength( 128 )]
		[StringIsUnicode( false )]
		[Index]
		public string CustomKey { get; set; }

		[Column( TypeName = "smalldatetime" )]
		public DateTime CreatedDate { get; set; }

		#endregion

		#region Reporting Caches

		[Column( TypeName = "smalldatetime" )]
		[Index]
		[DontMapListing]
		public DateTime? UpdatedDate { get; set; }

		/// <summary>
		/// The index lets lookups that filter on Active avoid scanning the whole table.
		/// </summary>
		[Index]
		public bool Active { get; set; }

		#endregion

		#region Helpers

		#endregion
	}
}
