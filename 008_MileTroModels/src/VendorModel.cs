/*
 * A vendor the store buys from: contact data, account number, ordering and shipping notes,
 * default discount, and the products and manufacturers it supplies.
 */
using System.Collections.Generic;
using System.Linq;
using MileTro.Interfaces.Models;

namespace MileTro.Models
{
	/// <summary>
	/// Unlike UserModel, the contact here is optional: ContactID is nullable and the class
	/// implements the nullable-contact interface.
	/// </summary>
	public class VendorModel : ContactableBaseModel, IVendorModel
	{
		/// <summary>
		/// Ordering and shipping terms are free-text strings with no fixed values here.
		/// </summary>
		public string AccountNumber { get; set; }
		public string Terms { get; set; }
		public string TermNotes { get; set; }
		public string SendMethod { get; set; }
		public string EmailSubject { get; set; }
		public string ShipTo { get; set; }
		public string ShipViaNotes { get; set; }
		public string SignBy { get; set; }
		/// <summary>
		/// Nullable, so null means no default discount is set, distinct from 0.
		/// </summary>
		public decimal? DefaultDiscount { get; set; }
		/// <summary>
		/// Non-nullable, so it reads false unless set.
		/// </summary>
		public bool AllowDropShip { get; set; }
		public int? AddressID { get; set; }
		public AddressModel Address { get; set; }
		IAddressModel IVendorModel.Address { get { return Address; } set { Address = (AddressModel)value; } }
		public int? ContactID { get; set; }
		public ContactModel Contact { get; set; }
		IContactModel IHaveANullableContactBaseModel.Contact { get { return Contact; } set { Contact = (ContactModel)value; } }
		public List<VendorProductModel> VendorProducts { get; set; }
		/// <summary>
		/// Interface getters return a fresh list on each call. Setters cast each element to
		/// VendorProductModel or VendorManufacturerModel and throw on any other class.
		/// </summary>
		List<IVendorProductModel> IVendorModel.VendorProducts { get { return VendorProducts?.ToList<IVendorProductModel>(); } set { VendorProducts = value?.Cast<VendorProductModel>().ToList(); } }
		public List<VendorManufacturerModel> VendorManufacturers { get; set; }
		List<IVendorManufacturerModel> IVendorModel.VendorManufacturers { get { return VendorManufacturers?.ToList<IVendorManufacturerModel>(); } set { VendorManufacturers = value?.Cast<VendorManufacturerModel>().ToList(); } }
		/// <summary>
		/// Notes use the same copy-and-cast pattern as the lists above; null stays null.
		/// </summary>
		public List<NoteModel> Notes { get; set; }
		List<INoteModel> IHaveNotesBaseModel.Notes { get { return Notes?.ToList<INoteModel>(); } set { Notes = value?.Cast<NoteModel>().ToList(); } }
	}
}
