/*
 * Maps one sales line of a patient case to the Patients.PatientCaseItem table. It holds quantity,
 * prices and SKU, and links to products, a vendor product, a user, a status and the parent case.
 * Its three child collections start empty in the constructor, so attributes, discounts and
 * variations can be added before the first save. No line total is worked out here; Quantity,
 * UnitCorePrice and UnitSoldPrice are stored exactly as assigned.
 */
namespace MileTro.DataModel
{
  using System;
  using System.Collections.Generic;
  using System.ComponentModel.DataAnnotations;
  using System.ComponentModel.DataAnnotations.Schema;
  using Interfaces.DataModel;

  [Table("Patients.PatientCaseItem")]
  public class PatientCaseItem : IPatientCaseItem
  {
    private ICollection<PatientCaseItemAttribute> attributes;
    private ICollection<AppliedPatientCaseItemDiscount> discounts;
    private ICollection<PatientCaseItemVariation> variations;

    public PatientCaseItem()
    {
      attributes = new HashSet<PatientCaseItemAttribute>();
      discounts = new HashSet<AppliedPatientCaseItemDiscount>();
      variations = new HashSet<PatientCaseItemVariation>();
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
    /// Quantity is required while QuantityBackOrdered may be null. Neither value is checked against
    /// the other here.
    /// </summary>
    [DecimalPrecision(18, 4)]
    public decimal Quantity { get; set; }
    [DecimalPrecision(18, 4)]
    public decimal? QuantityBackOrdered { get; set; }
    [StringLength(1000)]
    [StringIsUnicode(false)]
    public string Sku { get; set; }
    [DecimalPrecision(18, 4)]
    public decimal UnitCorePrice { get; set; }
    /// <summary>
    /// Because this is nullable, a line can exist with only its core price set.
    /// </summary>
    [DecimalPrecision(18, 4)]
    public decimal? UnitSoldPrice { get; set; }
    [StringLength(1000)]
    [StringIsUnicode(false)]
    public string UnitOfMeasure { get; set; }

    /// <summary>
    /// Product and AltProduct both reference Product. The ForeignKey names tie ProductID to Product
    /// and AltProductID to AltProduct, so EF does not have to guess which column backs which
    /// navigation.
    /// </summary>
    [InverseProperty("ID")]
    [ForeignKey("Product")]
    public int? ProductID { get; set; }
    public virtual Product Product { get; set; }

    [InverseProperty("ID")]
    [ForeignKey("AltProduct")]
    public int? AltProductID { get; set; }
    public virtual Product AltProduct { get; set; }

    [InverseProperty("ID")]
    [ForeignKey("User")]
    public int? UserID { get; set; }
    public virtual User User { get; set; }

    /// <summary>
    /// This is a required parent link: the item cannot be saved without a case set through MasterID
    /// or Master.
    /// </summary>
    [InverseProperty("ID")]
    [ForeignKey("Master")]
    public int MasterID { get; set; }
    public virtual PatientCase Master { get; set; }

    [InverseProperty("ID")]
    [ForeignKey("Status")]
    public int? StatusID { get; set; }
    public virtual PatientCaseItemStatus Status { get; set; }

    [InverseProperty("ID")]
    [ForeignKey("VendorProduct")]
    public int? VendorProductID { get; set; }
    public virtual VendorProduct VendorProduct { get; set; }

    public virtual ICollection<PatientCaseItemAttribute> Attributes
    {
      get { return attributes; }
      set { attributes = value; }
    }
    public virtual ICollection<AppliedPatientCaseItemDiscount> Discounts
    {
      get { return discounts; }
      set { discounts = value; }
    }
    public virtual ICollection<PatientCaseItemVariation> Variations
    {
      get { return variations; }
      set { variations = value; }
    }
  }
}
