namespace MileTro.Interfaces.DataModel
{
	using MileTro.DataModel;

	/// <summary>
	/// One discount applied to one sales collection or sales item (its Master).
	/// </summary>
	public partial interface IAppliedDiscountBase : IBase
	{
		decimal DiscountTotal { get; set; }
		int DiscountID { get; set; }
		Discount Discount { get; set; }
		int MasterID { get; set; }
	}
}
