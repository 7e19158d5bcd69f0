using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using MileTro.Interfaces.DataModel;

namespace MileTro.DataModel
{
    /// <summary>
    /// System events of notable interest
    /// </summary>
    [Table("System.SystemLog")]
    public class EventLog : IEventLog
    {
        #region Primary Columns

        /// <summary>
        /// Primary Key
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int ID { get; set; }

        /// <summary>
        /// Custom Key used by IBase stuff, but was here even before IBase.
        /// </summary>
        [StringLength(128)]
        [StringIsUnicode(false)]
        [Index]
        public string CustomKey { get; set; }

        /// <summary>
        /// DateTime when this record was created
        /// </summary>
        [Column(TypeName = "smalldatetime")]
        public DateTime CreatedDate { get; set; }

        /// <summary>
        /// DateTime when this record was last updated
        /// </summary>
        [Column(TypeName = "smalldatetime")]
        [Index]
        [DontMapListing]
        public DateTime? UpdatedDate { get; set; }

        /// <summary>
        /// Indicates whether this record is active
        /// </summary>
        [Index]
        public bool Active { get; set; }

        #endregion Primary Columns


        #region Extra Naming Columns

        /// <summary>
        /// Ideally a code-friendly name, all lowercase/no-space, typically pulled out of a Setting or ENUM as the Value or Description fields in this table
        /// </summary>
        [StringLength(256)]
        [StringIsUnicode(false)]
        [Index]
        public string Name { get; set; }

        /// <summary>
        /// Human-friendly long description of this record
        /// </summary>
        [DontMapListing]
        [StringIsUnicode(false)]
        public string Description { get; set; }

        #endregion Extra Naming Columns


        // Properties
        public int? DataID { get; set; }
    }
}
