/*
 * Two contact lookup entities, user statuses and user types, each with a generated key, an indexed
 * custom key, timestamps, an active flag, names and an optional sort order. UserType adds two
 * flags that mark a type as administrator or customer.
 */
using MileTro.Interfaces.DataModel;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MileTro.DataModel
{
	[Table("Contacts.UserStatus")]
	public partial class UserStatus : IUserStatus
	{
		[Key]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		public int ID { get; set; }

        /// <summary>
        /// CustomKey is limited to 128 characters and Name to 256, and longer values fail
        /// validation on save.
        /// </summary>
        [StringLength(128)]
        [StringIsUnicode(false)]
        [Index]
        public string CustomKey { get; set; }

        [Column(TypeName = "smalldatetime")]
        public DateTime CreatedDate { get; set; }

		/// <summary>
		/// Nullable, so a row can exist with no update time while CreatedDate is always stored.
		/// </summary>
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
		/// Not unique, so several statuses may share a sort position.
		/// </summary>
		[Index]
		public int? SortOrder { get; set; }
	}

	[Table("Contacts.UserType")]
	public partial class UserType : IUserType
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
		[Index]
		public int? SortOrder { get; set; }
		/// <summary>
		/// The two flags are independent columns, so one type may set both or neither, and nothing
		/// here ties them together.
		/// </summary>
		public bool IsAdministrator { get; set; }
		public bool IsCustomer { get; set; }
	}
}
