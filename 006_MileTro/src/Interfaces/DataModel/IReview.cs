namespace MileTro.Interfaces.DataModel
{
	using System;
	using MileTro.DataModel;

	/// <summary>
	/// The purpose of this class is to provide an interface to the corresponding data model.
	/// </summary>
	public partial interface IReview : INameableBase, IHaveATypeBase<ReviewType>
	{
		string Comment { get; set; }
		int? Rating { get; set; }
		bool Approved { get; set; }
		DateTime? ApprovedDate { get; set; }
		int SubmittedByUserID { get; set; }
		User SubmittedByUser { get; set; }
		int? ApprovedByUserID { get; set; }
		User ApprovedByUser { get; set; }
	}
}
