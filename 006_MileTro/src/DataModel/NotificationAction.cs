/*
 * Maps a notification action to the Notifications.Action table, with its display name, action type
 * and system message alongside the shared key, audit date and active columns.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using MileTro.Interfaces.DataModel;

namespace MileTro.DataModel
{
	[Table( "Notifications.Action" )]
	public class NotificationAction : INotificationAction
	{
		#region Primary Key

		[Key]
		[DatabaseGenerated( DatabaseGeneratedOption.Identity )]
		public int ID { get; set; }
		#endregion

		#region Foreign Keys

		#endregion

		#region Options

		[StringLength( 128 )]
		[StringIsUnicode( false )]
		[Index]
		public string CustomKey { get; set; }

		/// <summary>
		/// smalldatetime keeps only whole minutes, so seconds written here are rounded when stored.
		/// </summary>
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

		/// <summary>
		/// With no length set, this column is unbounded, unlike the 256 and 128 caps on the next
		/// two fields.
		/// </summary>
		[StringIsUnicode( false )]
		public string SystemMessage { get; set; }
		[StringLength( 256 )]
		[StringIsUnicode( false )]
		public string DisplayName { get; set; }
		[StringLength( 128 )]
		[StringIsUnicode( false )]
		public string ActionType { get; set; }
		#endregion
	}
}
