using System.Collections.Generic;
using System.Linq;
using ServiceStack;
using MileTro.Interfaces;
using MileTro.Interfaces.Models;

namespace MileTro.Models
{
	/// <inheritdoc />
	public partial class ManufacturerModel: ContactableBaseModel, IManufacturerModel
	{
		/// <inheritdoc />
		List<INoteModel> IHaveNotesBaseModel.Notes { get { return Notes?.ToList<INoteModel>(); } set { Notes = value != null ? value.Cast<NoteModel>().ToList() : null; } }
		
		/// <inheritdoc />
		[ApiMember(Name = "Notes", IsRequired = false, DataType = "List<NoteModel>", ParameterType = "body", Description = "Notes for the object, optional")]
		public List<NoteModel> Notes { get; set; }

		/// <inheritdoc />
		public int? AddressID { get; set; }

		/// <inheritdoc />
		IAddressModel IManufacturerModel.Address { get { return Address; } set { Address = (AddressModel)value; } }
		
		/// <inheritdoc />
		public AddressModel Address { get; set; }

		/// <inheritdoc />
		List<IManufacturerProductModel> IManufacturerModel.ManufacturerProducts { get { return ManufacturerProducts?.ToList<IManufacturerProductModel>(); } set { ManufacturerProducts = value != null ? value.Cast<ManufacturerProductModel>().ToList() : null; } }

		/// <inheritdoc />
		public List<ManufacturerProductModel> ManufacturerProducts { get; set; }

		/// <inheritdoc />
		List<IVendorManufacturerModel> IManufacturerModel.VendorManufacturers { get { return VendorManufacturers?.ToList<IVendorManufacturerModel>(); } set { VendorManufacturers = value != null ? value.Cast<VendorManufacturerModel>().ToList() : null; } }

		/// <inheritdoc />
		public List<VendorManufacturerModel> VendorManufacturers { get; set; }
	}
}
