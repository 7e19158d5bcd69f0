namespace MileTro.Interfaces.DataModel
{
	using System.Collections.Generic;
	using MileTro.DataModel;

	/// <summary>
	/// The purpose of this class is to provide an interface to the corresponding data model.
	/// </summary>
	public partial interface IInventoryLocationSection : INameableBase
	{
		int InventoryLocationID { get; set; }
		InventoryLocation InventoryLocation { get; set; }
		ICollection<ProductInventoryLocationSection> ProductInventoryLocationSections { get; set; }
	}
}
