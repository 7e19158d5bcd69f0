namespace MileTro.Interfaces.DataModel
{
	using MileTro.DataModel;

	/// <summary>
	/// The purpose of this class is to provide an interface to the corresponding data model.
	/// </summary>
	public partial interface ISalesOrderItemAttribute : IObjectAttributeBase<SalesOrderItem>
	{
	}
}
