/*
 * Maps a variation of a case item: a row that joins one PatientCaseItem to one Product, with the
 * shared key, date and active columns.
 */
namespace MileTro.DataModel
{
  using System;
  using System.ComponentModel.DataAnnotations;
  using System.ComponentModel.DataAnnotations.Schema;
  using Interfaces.DataModel;

  [Table("Patients.PatientCaseItemVariation")]
  public class PatientCaseItemVariation : IPatientCaseItemVariation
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

    [InverseProperty("ID")]
    [ForeignKey("Master")]
    public int MasterID { get; set; }
    public virtual PatientCaseItem Master { get; set; }

    /// <summary>
    /// MasterID and ProductID are both non-nullable ints, so EF treats each link as required. A
    /// variation cannot be saved without both.
    /// </summary>
    [InverseProperty("ID")]
    [ForeignKey("Product")]
    public int ProductID { get; set; }
    public virtual Product Product { get; set; }
  }
}
