namespace MileTro.Interfaces.DataModel
{
	using MileTro.DataModel;

	/// <summary>
	/// The purpose of this class is to provide an interface to the corresponding data model.
	/// </summary>
	public partial interface IAccountPricePoint : IBase
	{
		int AccountID { get; set; }
		Account Account { get; set; }
		int PricePointID { get; set; }
		PricePoint PricePoint { get; set; }
	}
}
