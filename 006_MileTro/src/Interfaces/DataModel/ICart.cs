namespace MileTro.Interfaces.DataModel
{
	using System;
	using MileTro.DataModel;

	/// <summary>
	/// The purpose of this class is to provide an interface to the corresponding data model.
	/// </summary>
	public partial interface ICart : ISalesCollectionBase<CartStatus, CartType, CartItem, AppliedCartDiscount, CartAttribute>, IHaveAttributesBase<CartAttribute>, IHaveANullableTypeBase<CartType>, IHaveANullableStatusBase<CartStatus>, IHaveNotesBase
	{
		DateTime? RequestedShipDate { get; set; }
		Guid? SessionID { get; set; }
		int? ShippingAddressID { get; set; }
		MileTro.DataModel.Address ShippingAddress { get; set; }
		int? ShipOptionID { get; set; }
		MileTro.DataModel.ShipOption ShipOption { get; set; }
	}
}
