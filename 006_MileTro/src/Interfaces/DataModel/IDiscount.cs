namespace MileTro.Interfaces.DataModel
{
	using System;
	using System.Collections.Generic;
	using MileTro.DataModel;

	/// <summary>
	/// The purpose of this class is to provide an interface to the corresponding data model.
	/// </summary>
	public partial interface IDiscount : INameableBase
	{
		int DiscountTypeID { get; set; }
		int ValueType { get; set; }
		decimal Value { get; set; }
		int? RoundingOperation { get; set; }
		int? RoundingType { get; set; }
		DateTime? StartDate { get; set; }
		DateTime? EndDate { get; set; }
		int? UsageLimit { get; set; }
		bool UsageLimitByUser { get; set; }
		byte Priority { get; set; }
		bool CanCombine { get; set; }
		bool Enable { get; set; }
		ICollection<DiscountCode> Codes { get; set; }
		ICollection<DiscountProduct> Products { get; set; }
		ICollection<DiscountProductType> ProductTypes { get; set; }
		ICollection<DiscountCategory> Categories { get; set; }
	}
}
