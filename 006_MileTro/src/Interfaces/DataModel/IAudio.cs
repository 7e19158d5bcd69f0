namespace MileTro.Interfaces.DataModel
{
	using MileTro.DataModel;

	/// <summary>
	/// The purpose of this class is to provide an interface to the corresponding data model.
	/// </summary>
	public partial interface IAudio : IBase
	{
		int FormatID { get; set; }
		Library Library { get; set; }
		int FullFileID { get; set; }
		File FullFile { get; set; }
		int? ClipFileID { get; set; }
		File ClipFile { get; set; }
	}
}
