/*
 * Vendor lookup entities. A VendorTerm groups many Term rows, and each Term points back to its
 * VendorTerm and to the users who created it and last updated it. A ShipVia row holds an account
 * number and notes for one ShipCarrier. Navigation properties are virtual, so the context can load
 * related rows when they are accessed.
 */
using MileTro.Interfaces.DataModel;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MileTro.DataModel
{
	[Table("Vendors.VendorTerm")]
	public partial class VendorTerm : IVendorTerm
	{
		/// <summary>
		/// Because Terms starts as an empty set, a new instance can have terms added without a null
		/// check.
		/// </summary>
		public VendorTerm()
		{
			this.terms = new HashSet<Term>();
		}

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

		/// <summary>
		/// Backing field for Terms. The setter replaces the whole collection and accepts null, so
		/// the empty-set guarantee holds only until Terms is assigned.
		/// </summary>
		private ICollection<Term> terms;
		public virtual ICollection<Term> Terms
		{
			get { return this.terms; }
			set { this.terms = value; }
		}
	}

	[Table("Vendors.ShipVia")]
	public partial class ShipVia : IShipVia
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
		/// The account number allows at most 200 characters and Notes 500, and neither column is
		/// indexed.
		/// </summary>
		[StringLength(200)]
		[StringIsUnicode(false)]
		public string AccountNumber { get; set; }

		[StringLength(500)]
		[StringIsUnicode(false)]
		[DontMapListing]
		public string Notes { get; set; }

		/// <summary>
		/// Non-nullable, so every ShipVia row must reference a ShipCarrier.
		/// </summary>
		[InverseProperty("ID")]
		[ForeignKey("ShipCarrier")]
		public int ShipCarrierID { get; set; }
		public virtual ShipCarrier ShipCarrier { get; set; }
    }

	[Table("Vendors.Term")]
	public partial class Term : ITerm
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

        [StringLength(200)]
        [StringIsUnicode(false)]
		public string AccountNumber { get; set; }

        [StringLength(500)]
        [StringIsUnicode(false)]
		[DontMapListing]
		public string Notes { get; set; }

        /// <summary>
        /// Non-nullable, so each Term must belong to one VendorTerm.
        /// </summary>
        [InverseProperty("ID")]
        [ForeignKey("VendorTerm")]
        public int VendorTermID { get; set; }
        public virtual VendorTerm VendorTerm { get; set; }

        /// <summary>
        /// CreatedByUserID is a required int while UpdatedByUserID is nullable, so a term always
        /// names its creator but may have no updater.
        /// </summary>
        [InverseProperty("ID")]
        [ForeignKey("CreatedByUser")]
        public int CreatedByUserID { get; set; }
        public virtual User CreatedByUser { get; set; }

        [InverseProperty("ID")]
        [ForeignKey("UpdatedByUser")]
        public int? UpdatedByUserID { get; set; }
        public virtual User UpdatedByUser { get; set; }
    }
}
