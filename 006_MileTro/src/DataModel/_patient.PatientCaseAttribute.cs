/*
 * Maps one attribute value attached to a patient case. Each row in Patients.PatientCaseAttribute
 * pairs a GeneralAttribute with a text Value and an optional SortOrder.
 */
namespace MileTro.DataModel
{
  using System;
  using System.ComponentModel.DataAnnotations;
  using System.ComponentModel.DataAnnotations.Schema;
  using Interfaces.DataModel;

  [Table("Patients.PatientCaseAttribute")]
  public class PatientCaseAttribute : IPatientCaseAttribute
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
    public int? SortOrder { get; set; }
    [StringIsUnicode(false)]
    public string Value { get; set; }

    [InverseProperty("ID")]
    [ForeignKey("Attribute")]
    public int AttributeID { get; set; }
    public virtual GeneralAttribute Attribute { get; set; }

    /// <summary>
    /// The key is non-nullable, so EF treats the parent case as required. Set either this ID or
    /// Master before saving.
    /// </summary>
    [InverseProperty("ID")]
    [ForeignKey("Master")]
    public int MasterID { get; set; }
    public virtual PatientCase Master { get; set; }
  }
}
