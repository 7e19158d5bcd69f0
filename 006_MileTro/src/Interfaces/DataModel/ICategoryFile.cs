namespace MileTro.Interfaces.DataModel
{
	using MileTro.DataModel;

	/// <summary>
	/// The purpose of this class is to provide an interface to the corresponding data model.
	/// </summary>
	public partial interface ICategoryFile : INameableBase
	{
		int FileAccessTypeID { get; set; }
		int? SortOrder { get; set; }
		int CategoryID { get; set; }
		Category Category { get; set; }
		int FileID { get; set; }
		File File { get; set; }
	}
}
