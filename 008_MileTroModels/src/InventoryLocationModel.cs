/*
 * Inventory location with an optional address, given by AddressID and nested model, and its
 * sections, each also exposed through IInventoryLocationModel.
 */
using System.Collections.Generic;
using System.Linq;
using MileTro.Interfaces.Models;
using ServiceStack;

namespace MileTro.Models
{
	public class InventoryLocationModel : ContactableBaseModel, IInventoryLocationModel
	{
		public int? AddressID { get; set; }
		public AddressModel Address { get; set; }
		IAddressModel IInventoryLocationModel.Address { get { return Address; } set { Address = (AddressModel)value; } }
		public List<InventoryLocationSectionModel> Sections { get; set; }
		/// <summary>
		/// The interface getter returns a copy, so adding sections there does not change Sections.
		/// </summary>
		List<IInventoryLocationSectionModel> IInventoryLocationModel.Sections { get { return Sections == null ? null : Sections.ToList<IInventoryLocationSectionModel>(); } set { Sections = value != null ? value.Cast<InventoryLocationSectionModel>().ToList() : null; } }
	}
}
