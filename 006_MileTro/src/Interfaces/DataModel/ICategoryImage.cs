namespace MileTro.Interfaces.DataModel
{
	using MileTro.DataModel;

	/// <summary>
	/// The purpose of this class is to provide an interface to the corresponding data model.
	/// </summary>
	public partial interface ICategoryImage : IBase
	{
		bool IsPrimary { get; set; }
		int CategoryID { get; set; }
		Category Category { get; set; }
		int LibraryID { get; set; }
		Library Library { get; set; }
	}
}
