/*
 * Maps a patient case row in Patients.PatientCase as an Entity Framework entity. The row holds
 * money subtotals, dates, and optional links to a billing contact, a shipping contact, a status, a
 * type, a user and an account. It also owns four child collections. The collections start as empty
 * hash sets, so code can add children to a new case before it is saved; item and attribute rows
 * point back to the case through their MasterID. Nothing here computes Total from the subtotals or
 * checks the dates, so callers set every value themselves.
 */
namespace MileTro.DataModel
{
  using System;
  using System.Collections.Generic;
  using System.ComponentModel.DataAnnotations;
  using System.ComponentModel.DataAnnotations.Schema;
  using Interfaces.DataModel;

  [Table("Patients.PatientCase")]
  public class PatientCase : IPatientCase
  {
    private ICollection<PatientCaseAttribute> attributes;
    private ICollection<PatientCaseItem> salesItems;
    private ICollection<AppliedPatientCaseDiscount> discounts;
    private ICollection<Note> notes;

    /// <summary>
    /// Fills every collection so that calls such as Attributes.Add work on a case built with new.
    /// EF can later replace these sets through the property setters.
    /// </summary>
    public PatientCase()
    {
      salesItems = new HashSet<PatientCaseItem>();
      discounts = new HashSet<AppliedPatientCaseDiscount>();
      attributes = new HashSet<PatientCaseAttribute>();
      notes = new HashSet<Note>();
    }

    [Key]
    [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
    public int ID { get; set; }
    [StringLength(128)]
    [StringIsUnicode(false)]
    [Index]
    public string CustomKey { get; set; }
    /// <summary>
    /// smalldatetime keeps only whole minutes and holds 1900-01-01 through 2079-06-06, so seconds
    /// are rounded away and a date outside that range fails on save.
    /// </summary>
    [Column(TypeName = "smalldatetime")]
    public DateTime CreatedDate { get; set; }
    [Column(TypeName = "smalldatetime")]
    [Index]
    [DontMapListing]
    public DateTime? UpdatedDate { get; set; }
    [Index]
    public bool Active { get; set; }
    [Column(TypeName = "smalldatetime")]
    public DateTime? DueDate { get; set; }
    [DecimalPrecision(18, 4)]
    public decimal SubtotalItems { get; set; }
    [DecimalPrecision(18, 4)]
    public decimal SubtotalShipping { get; set; }
    [DecimalPrecision(18, 4)]
    public decimal SubtotalTaxes { get; set; }
    [DecimalPrecision(18, 4)]
    public decimal SubtotalDiscounts { get; set; }
    [DecimalPrecision(18, 4)]
    public decimal SubtotalFees { get; set; }
    [DecimalPrecision(18, 4)]
    public decimal SubtotalHandling { get; set; }
    [DecimalPrecision(18, 4)]
    public decimal Total { get; set; }
    /// <summary>
    /// This is a plain string column with no length limit. Nothing in this class ties it to
    /// AccountID or Account.
    /// </summary>
    public string AccountKey { get; set; }
    public bool? ShippingSameAsBilling { get; set; }

    /// <summary>
    /// The nullable key makes the billing contact optional. ShippingContact also points at Contact,
    /// which gives the case two separate links to the same table.
    /// </summary>
    public int? BillingContactID { get; set; }
    public virtual Contact BillingContact { get; set; }

    public int? ShippingContactID { get; set; }
    public virtual Contact ShippingContact { get; set; }

    [InverseProperty("ID")]
    [ForeignKey("Status")]
    public int? StatusID { get; set; }
    public virtual PatientCaseStatus Status { get; set; }
    /// <summary>
    /// This value is stored in its own column beside StatusID, and this class does not fill it from
    /// Status.
    /// </summary>
    public string StatusKey { get; set; }

    [InverseProperty("ID")]
    [ForeignKey("Type")]
    public int? TypeID { get; set; }
    public virtual PatientCaseType Type { get; set; }
    public string TypeKey { get; set; }

    [InverseProperty("ID")]
    [ForeignKey("User")]
    public int? UserID { get; set; }
    public virtual User User { get; set; }

    [InverseProperty("ID")]
    [ForeignKey("Account")]
    public int? AccountID { get; set; }
    public virtual Account Account { get; set; }

    public virtual ICollection<PatientCaseAttribute> Attributes
    {
      get { return attributes; }
      set { attributes = value; }
    }
    public virtual ICollection<PatientCaseItem> SalesItems
    {
      get { return salesItems; }
      set { salesItems = value; }
    }
    public virtual ICollection<AppliedPatientCaseDiscount> Discounts
    {
      get { return discounts; }
      set { discounts = value; }
    }
    public virtual ICollection<Note> Notes
    {
      get { return notes; }
      set { notes = value; }
    }

    [Column(TypeName = "smalldatetime")]
    public DateTime? SurgeryStart { get; set; }
    [Column(TypeName = "smalldatetime")]
    public DateTime? SurgeryFinish { get; set; }
  }
}
