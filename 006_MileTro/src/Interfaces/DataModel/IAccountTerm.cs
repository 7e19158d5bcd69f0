namespace MileTro.Interfaces.DataModel
{
	using System;
	using MileTro.DataModel;

	/// <summary>
	/// The purpose of this class is to provide an interface to the corresponding data model.
	/// </summary>
	public partial interface IAccountTerm : INameableBase
	{
		Guid Uid { get; set; }
		int? DaysDiscountAvailable { get; set; }
		int? DaysUntilDue { get; set; }
		string DiscountCalculation { get; set; }
		string DiscountDateBasedOn { get; set; }
		string DueDateBasedOn { get; set; }
		bool? IsDiscountCalculatedOnFreight { get; set; }
		bool? IsDiscountCalculatedOnMiscellaneous { get; set; }
		bool? IsDiscountCalculatedOnSalePurchase { get; set; }
		bool? IsDiscountCalculatedOnTax { get; set; }
		bool? IsDiscountCalculatedOnTradeDiscount { get; set; }
		string ModifiedBy { get; set; }
		bool? UseGracePeriods { get; set; }
		bool? UseValueAddedTax { get; set; }
		string AccountKey { get; set; }
		Account Account { get; set; }
	}
}
