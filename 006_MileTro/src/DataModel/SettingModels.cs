/*
 * A setting row stores its value as required text and points to a SettingType row through TypeID.
 * The type row is a lookup with a name, a display name and a sort order, shaped like the payment
 * lookups.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using MileTro.Interfaces.DataModel;
using System;

namespace MileTro.DataModel
{
	[Table("System.Setting")]
	public partial class Setting : ISetting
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

        /// <summary>
        /// Required with no length limit: saving a null Value fails validation, and under the
        /// attribute's default an empty string fails too.
        /// </summary>
        [Required]
		public string Value { get; set; }

        /// <summary>
        /// TypeID is a non-nullable int, so the relationship is required and each setting must name
        /// an existing SettingType before it is saved.
        /// </summary>
        [InverseProperty("ID")]
        [ForeignKey("Type")]
        public int TypeID { get; set; }
        [ForceMapLite]
        public virtual SettingType Type { get; set; }
    }

	[Table("System.SettingType")]
	public partial class SettingType : ISettingType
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
        /// Two setting types may share a sort order, because the index is not unique.
        /// </summary>
        [Index]
		public int? SortOrder { get; set; }
    }
}
