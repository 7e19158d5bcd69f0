/*
 * Acts as the generic base for sales collections. It fixes the status, type, item, discount and
 * attribute types, so each collection gets typed SalesItems and Discounts. It also extends the
 * non-generic ISalesCollectionBase, so code can handle any collection without knowing its type
 * arguments.
 */
namespace MileTro.Interfaces.DataModel
{
	using System;
	using System.Collections.Generic;
	using DataModel;
	using MileTro.DataModel;

	/// <summary>
	/// Base entity type for sales collections: quotes, sales orders, purchase orders, payments, invoices
	/// </summary>
	/// <typeparam name="TSalesItem">Sales Item class name</typeparam>
	/// <typeparam name="TDiscount">Applied Discount class name</typeparam>
	/// <typeparam name="TAttribute">Attribute class name</typeparam>
	/// <typeparam name="TStatus">Sales Collection Status class name</typeparam>
	/// <typeparam name="TType">Sales Collection Type class name</typeparam>
	public interface ISalesCollectionBase<TStatus, TType, TSalesItem, TDiscount, TAttribute>
		: IHaveAttributesBase<TAttribute>, IBase, IHaveANullableTypeBase<TType>, IHaveANullableStatusBase<TStatus>, ISalesCollectionBase
			where TAttribute : class, IBase, new()
			where TStatus : IStatusableBase
			where TType : ITypableBase
			where TDiscount : IAppliedDiscountBase
	{
		/// <summary>
		/// TSalesItem has no constraint, unlike the other type parameters, so any type can serve as
		/// the item type.
		/// </summary>
		ICollection<TSalesItem> SalesItems { get; set; }
		ICollection<TDiscount> Discounts { get; set; }
	}

	public interface ISalesCollectionBase
		: IBase, IHaveANullableTypeBase, IHaveANullableStatusBase, IHaveNotesBase
	{
		DateTime? DueDate { get; set; }
		decimal SubtotalItems { get; set; }
		decimal SubtotalShipping { get; set; }
		decimal SubtotalTaxes { get; set; }
		decimal SubtotalFees { get; set; }
		decimal SubtotalHandling { get; set; }
		decimal SubtotalDiscounts { get; set; }
		decimal Total { get; set; }
		bool? ShippingSameAsBilling { get; set; }
		int? BillingContactID { get; set; }
		Contact BillingContact { get; set; }
		int? ShippingContactID { get; set; }
		Contact ShippingContact { get; set; }
		string StatusKey { get; set; }
		string TypeKey { get; set; }
		int? UserID { get; set; }
		User User { get; set; }
		int? AccountID { get; set; }
		string AccountKey { get; set; }
		Account Account { get; set; }
	}
}
