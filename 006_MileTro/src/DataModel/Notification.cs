/*
 * Maps a notification to the Notifications.Notification table, optionally owned by a User. Its
 * template, filter, distribution list, workflow and monitor instance fields are unbounded strings,
 * and it also stores a scheduled time.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using MileTro.Interfaces.DataModel;

namespace MileTro.DataModel
{
	[Table( "Notifications.Notification" )]
	public class Notification : INotification
	{
		#region Primary Key

		[Key]
		[DatabaseGenerated( DatabaseGeneratedOption.Identity )]
		public int ID { get; set; }
		#endregion

		#region Foreign Keys

		/// <summary>
		/// UserID is nullable, so a notification may exist with no owning user.
		/// </summary>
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

		[StringLength( 256 )]
		[StringIsUnicode( false )]
		public string DisplayName { get; set; }
		[StringIsUnicode( false )]
		public string MonitorInstance { get; set; }
		[StringIsUnicode( false )]
		public string MessageTemplate { get; set; }
		/// <summary>
		/// This is a plain integer with no navigation property, so no foreign key relationship is
		/// declared for it.
		/// </summary>
		public int? LastMessage { get; set; }
		/// <summary>
		/// Unlike the audit dates, this field sets no column type, so it maps to the provider's
		/// default date type and keeps sub-minute precision.
		/// </summary>
		public DateTime? ScheduledDateTime { get; set; }
		[StringIsUnicode( false )]
		public string WorkflowInstance { get; set; }
		public int? ActionCodeMask { get; set; }
		[StringIsUnicode( false )]
		public string Filter { get; set; }
		[StringIsUnicode( false )]
		public string DistributionList { get; set; }
		#endregion
	}
}
