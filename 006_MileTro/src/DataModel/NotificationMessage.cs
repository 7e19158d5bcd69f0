/*
 * Maps one notification message to the Notifications.NotificationMessage table. It ties the
 * message text and workflow instance to an optional Account and User, and also stores action and
 * entity numbers.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using MileTro.Interfaces.DataModel;

namespace MileTro.DataModel
{
	[Table( "Notifications.NotificationMessage" )]
	public class NotificationMessage : INotificationMessage
	{
		#region Primary Key

		[Key]
		[DatabaseGenerated( DatabaseGeneratedOption.Identity )]
		public int ID { get; set; }
		#endregion

		#region Foreign Keys

		/// <summary>
		/// AccountID and UserID are both nullable, so a message may belong to an account, a user,
		/// both or neither.
		/// </summary>
		[InverseProperty( "ID" )]
		[ForeignKey( "Account" )]
		public int? AccountID { get; set; }
		public virtual Account Account { get; set; }
		[InverseProperty( "ID" )]
		[ForeignKey( "User" )]
		public int? UserID { get; set; }
		public virtual User User { get; set; }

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

		[Index]
		public bool Active { get; set; }

		#endregion

		#region Helpers

		[StringIsUnicode( false )]
		public string Message { get; set; }
		[StringIsUnicode( false )]
		public string WorkflowInstance { get; set; }
		/// <summary>
		/// ActionID and EntityID are bare integers with no navigation properties, so Entity
		/// Framework declares no relationship or constraint for them.
		/// </summary>
		public int? ActionID { get; set; }
		public int? EntityID { get; set; }
		#endregion
	}
}
