/*
 * Maps a stock location to the Inventory.InventoryLocation table through Entity Framework
 * attributes: an identity key, indexed non-Unicode columns for name and contact details, an
 * optional address foreign key and a collection of sections. The constructor gives the sections
 * collection an empty HashSet, so a new location can take sections before it is saved. The virtual
 * Sections property then reads and writes that same field.
 */
namespace MileTro.DataModel
{
	using System.Collections.Generic;
	using Interfaces.DataModel;
	using System;
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;

	/// <summary>
	/// Class InventoryLocation
	/// Implements the <see cref="IInventoryLocation" />
	/// </summary>
	/// <seealso cref="IInventoryLocation" />
	[Table("Inventory.InventoryLocation")]
	public class InventoryLocation : IInventoryLocation
	{
		/// <summary>
		/// Backing field for Sections, shared by the constructor and the property so both work on
		/// the same instance.
		/// </summary>
		private ICollection<InventoryLocationSection> sections;

		/// <summary>
		/// Initializes a new instance of the <see cref="InventoryLocation"/> class.
		/// </summary>
		public InventoryLocation()
		{
			// Starting with an empty set keeps Sections non-null on a new instance, so callers can
			// add sections without a null check; HashSet ignores a second add of the same object.
			this.sections = new HashSet<InventoryLocationSection>();
		}

		#region IBaseDataModel
		/// <inheritdoc />
		[Key]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		public int ID { get; set; }
		/// <inheritdoc />
		[StringLength(128)]
		[StringIsUnicode(false)]
		[Index]
		public string CustomKey { get; set; }
		/// <inheritdoc />
		[Column(TypeName = "smalldatetime")]
		public DateTime CreatedDate { get; set; }
		/// <inheritdoc />
		[Column(TypeName = "smalldatetime")]
		[Index]
		[DontMapListing]
		public DateTime? UpdatedDate { get; set; }
		/// <inheritdoc />
		[Index]
		public bool Active { get; set; }
		#endregion

		#region IHaveANameBase
		/// <inheritdoc />
		[StringLength(256)]
		[StringIsUnicode(false)]
		[Index]
		public string Name { get; set; }
		#endregion

		#region INamableDescriptableBase
		/// <inheritdoc />
		[StringIsUnicode(false)]
		[DontMapListing]
		public string Description { get; set; }
		#endregion

		#region IContactableBase
		/// <inheritdoc />
		[StringLength(64)]
		[StringIsUnicode(false)]
		[Index]
		public string Phone { get; set; }
		/// <inheritdoc />
		[StringLength(64)]
		[StringIsUnicode(false)]
		[Index]
		public string Fax { get; set; }
		/// <inheritdoc />
		[StringLength(256)]
		[StringIsUnicode(false)]
		[Index]
		public string Email { get; set; }
		/// <inheritdoc />
		[InverseProperty("ID")]
		[ForeignKey("Address")]
		public int? AddressID { get; set; }
		/// <inheritdoc />
		public virtual Address Address { get; set; }
		#endregion

		#region IInventoryLocation

		/// <inheritdoc />
		public virtual ICollection<InventoryLocationSection> Sections
		{
			// Returns the field as it stands, with no null guard; if null was assigned through the
			// setter, reads return null.
			get { return this.sections; }
			// Accepts any collection, null included, and replaces the set the constructor created.
			set { this.sections = value; }
		}

		#endregion
	}
}
