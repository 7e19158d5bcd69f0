namespace MileTro.Interfaces.DataModel
{
	using MileTro.DataModel;

	/// <summary>
	/// The purpose of this class is to provide an interface to the corresponding data model.
	/// </summary>
	public partial interface ICategoryReview : IBase
	{
		int ReviewedCategoryID { get; set; }
		Category ReviewedCategory { get; set; }
		int ReviewID { get; set; }
		Review Review { get; set; }
	}
}
