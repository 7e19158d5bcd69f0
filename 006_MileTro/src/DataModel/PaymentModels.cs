/*
 * Three lookup entities for payments share one shape: a database-generated integer key, an indexed
 * optional custom key, creation and update times, an active flag, a name and a free-length
 * description. Payment statuses and payment types also carry a display name and an optional sort
 * order. Each class is partial and implements its matching interface.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using MileTro.Interfaces.DataModel;

namespace MileTro.DataModel
{
	[Table("Payments.PaymentMethod")]
	public partial class PaymentMethod : IPaymentMethod
	{
		/// <summary>
		/// The database assigns ID on insert, so a new instance keeps 0 until it is saved.
		/// </summary>
		[Key]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int ID { get; set; }

        [StringLength(128)]
        [StringIsUnicode(false)]
        [Index]
		public string CustomKey { get; set; }

        /// <summary>
        /// smalldatetime holds only 1900-01-01 through 2079-06-06 at minute precision. The default
        /// DateTime in year 1 must therefore be replaced before saving, and a time of 10:15:40 is
        /// stored as 10:16.
        /// </summary>
        [Column(TypeName = "smalldatetime")]
        public DateTime CreatedDate { get; set; }

		[Column(TypeName = "smalldatetime")]
		[Index]
		[DontMapListing]
		public DateTime? UpdatedDate { get; set; }

        [Index]
		public bool Active { get; set; }

        [StringLength(256)]
        [StringIsUnicode(false)]
        [Index]
        public string Name { get; set; }

        /// <summary>
        /// With no StringLength, the column takes the provider's maximum length.
        /// </summary>
        [StringIsUnicode(false)]
		[DontMapListing]
        public string Description { get; set; }
    }

	[Table("Payments.PaymentStatus")]
	public partial class PaymentStatus : IPaymentStatus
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

        [StringLength(256)]
        [StringIsUnicode(false)]
        [Index]
        public string Name { get; set; }

        [StringIsUnicode(false)]
		[DontMapListing]
        public string Description { get; set; }

        [StringLength(256)]
        [StringIsUnicode(false)]
        [Index]
        public string DisplayName { get; set; }
        /// <summary>
        /// Nullable, so a status may carry no position in an ordering.
        /// </summary>
        [Index]
		public int? SortOrder { get; set; }
    }

	[Table("Payments.PaymentType")]
	public partial class PaymentType : IPaymentType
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

        [StringLength(256)]
        [StringIsUnicode(false)]
        [Index]
        public string Name { get; set; }

        [StringIsUnicode(false)]
		[DontMapListing]
        public string Description { get; set; }

        [StringLength(256)]
        [StringIsUnicode(false)]
        [Index]
        public string DisplayName { get; set; }
        /// <summary>
        /// As in PaymentStatus, this index is not unique, so two types may share a sort order.
        /// </summary>
        [Index]
		public int? SortOrder { get; set; }
    }
}
