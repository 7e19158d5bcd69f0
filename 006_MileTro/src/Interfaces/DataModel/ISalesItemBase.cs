/*
 * Defines line items as a ladder of four interfaces. The non-generic base holds quantity, prices,
 * SKU and product, user and vendor links. Each generic layer adds one thing: first a typed status,
 * then a typed Master collection, then typed attributes, discounts and variations. Code can
 * therefore work with any line item through the non-generic interface and still reach typed
 * members where the concrete types are known.
 */
namespace MileTro.Interfaces.DataModel
{
	using System;
	using System.Collections.Generic;
	using System.Xml.Serialization;
	using MileTro.DataModel;
	using Interfaces.DataModel;

	/// <summary>
	/// Entity type for sales collection line items
	/// </summary>
	/// <typeparam name="TAttribute">Attribute</typeparam>
	/// <typeparam name="TDiscount">Applied Discount</typeparam>
	/// <typeparam name="TStatus">Status</typeparam>
	/// <typeparam name="TSalesCollection">Sales Collection</typeparam>
	public interface ISalesItemBase<TSalesCollection, TStatus, TAttribute, TDiscount, TVariation>
		: ISalesItemBase<TSalesCollection, TStatus>
			where TAttribute : IObjectAttributeBase
			where TDiscount : IAppliedDiscountBase
			where TStatus : IStatusableBase
			where TSalesCollection : ISalesCollectionBase
			where TVariation : ISalesItemVariationBase
	{
		// Multiple related collections
		ICollection<TAttribute> Attributes { get; set; }
		ICollection<TDiscount> Discounts { get; set; }
		ICollection<TVariation> Variations { get; set; }
	}

	/// <summary>
	/// Entity type for sales collection line items
	/// </summary>
	/// <typeparam name="TStatus">Status</typeparam>
	/// <typeparam name="TSalesCollection">Sales Collection</typeparam>
	public interface ISalesItemBase<TSalesCollection, TStatus>
		: ISalesItemBase<TStatus>
			where TStatus : IStatusableBase
			where TSalesCollection : ISalesCollectionBase
	{
		/// <summary>
		/// Master is the typed owning collection, and the non-generic base keeps its key in
		/// MasterID, so code that doesn't know the type can still find the owner.
		/// </summary>
		TSalesCollection Master { get; set; }
	}

	/// <summary>
	/// Entity type for sales collection line items
	/// </summary>
	/// <typeparam name="TStatus">Status</typeparam>
	public interface ISalesItemBase<TStatus>
		: ISalesItemBase, IHaveANullableStatusBase<TStatus> where TStatus : IStatusableBase
	{
	}

	/// <summary>
	/// Entity type for sales collection line items
	/// </summary>
	public interface ISalesItemBase
		: IHaveANullableStatusBase, INameableBase, IBase
	{
		// Identifiers
		decimal Quantity { get; set; }
		/// <summary>
		/// Quantity and UnitCorePrice are non-nullable, so every line has them. The back-ordered
		/// quantity and the sold price are nullable and may be absent.
		/// </summary>
		decimal? QuantityBackOrdered { get; set; }
		decimal UnitCorePrice { get; set; }
		decimal? UnitSoldPrice { get; set; }
		string Sku { get; set; }
		string UnitOfMeasure { get; set; }

		// Single related record
		int? ProductID { get; set; }
		[XmlIgnore]
		Product Product { get; set; }
		/// <summary>
		/// AltProductID is also optional and lets a line point at a second product, separate from
		/// ProductID.
		/// </summary>
		int? AltProductID { get; set; }
		[XmlIgnore]
		Product AltProduct { get; set; }
		int? UserID { get; set; }
		[XmlIgnore]
		User User { get; set; }
		int MasterID { get; set; }
		int? VendorProductID { get; set; }
		[XmlIgnore]
		VendorProduct VendorProduct { get; set; }
	}
}
