namespace MileTro.Interfaces.DataModel
{
	using System;

	/// <summary>
	/// The columns every entity shares: key, custom key, dates and the active flag.
	/// </summary>
	public partial interface IBase
	{
		int ID { get; set; }
		string CustomKey { get; set; }
		DateTime CreatedDate { get; set; }
		DateTime? UpdatedDate { get; set; }
		bool Active { get; set; }
	}
}
