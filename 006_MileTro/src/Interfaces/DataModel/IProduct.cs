/*
 * Describes a sellable product: its identifiers, several price fields, purchase and stock rules,
 * kit settings and physical size. It links to an optional company and package by nullable ID. It
 * also holds the collections that join it to inventory, carts, categories, files, images, price
 * points, reviews, discounts, order lines and recall notices. Every navigation member carries
 * XmlIgnore, so XML output keeps only the scalar values and IDs. IProductAndVariantIDs pairs one
 * product with the IDs of its variants.
 */
namespace MileTro.Interfaces.DataModel
{
	using System;
	using System.Collections.Generic;
	using System.Xml.Serialization;
	using MileTro.DataModel;
	using Interfaces.DataModel;

	/// <summary>
	/// Structure of a sellable
	/// </summary>
	public interface IProduct
		: INameableBase, IHaveSeoBase, IHaveANullableTypeBase<ProductType>, IHaveAParentBase<Product>, IHaveAttributeValuesBase<ProductAttribute>
	{
		#region Properties

		// Identifiers
		string ManufacturerPartNumber { get; set; }
		string ShortDescription { get; set; }

		// Transaction
		decimal? PriceBase { get; set; }
		decimal? PriceMsrp { get; set; }
		decimal? PriceReduction { get; set; }
		decimal? PriceSale { get; set; }
		decimal? HandlingCharge { get; set; }
		/// <summary>
		/// IsVisible and IsUnlimitedStock are plain bools and always have a value. The other flags
		/// are nullable, so null is a third state that readers must handle.
		/// </summary>
		bool IsVisible { get; set; }
		bool? IsQuotable { get; set; }
		bool? IsTaxable { get; set; }
		bool? IsSale { get; set; }
		bool? IsFreeShipping { get; set; }
		DateTime? AvailableStartDate { get; set; }
		DateTime? AvailableEndDate { get; set; }
		/// <summary>
		/// StockQuantity is nullable and sits beside IsUnlimitedStock, so readers should check both
		/// before treating a null or zero count as out of stock.
		/// </summary>
		decimal? StockQuantity { get; set; }
		bool IsUnlimitedStock { get; set; }
		bool? AllowBackOrder { get; set; }
		bool? IsDiscontinued { get; set; }
		string UnitOfMeasure { get; set; }
		/// <summary>
		/// These are four nullable quantity limits, with separate ones for buyers who have
		/// purchased before; null leaves that limit unset.
		/// </summary>
		decimal? MinimumPurchaseQuantity { get; set; }
		decimal? MinimumPurchaseQuantityIfPastPurchased { get; set; }
		decimal? MaximumPurchaseQuantity { get; set; }
		decimal? MaximumPurchaseQuantityIfPastPurchased { get; set; }
		/// <summary>
		/// The kit parent is referenced by a string key, not by an int foreign key like the other
		/// relations here.
		/// </summary>
		string KitParentKeyForQuantity { get; set; }
		decimal? KitQuantityOfParent { get; set; }
		string KitCapacity { get; set; }
		decimal? KitBaseQuantityPriceMultiplier { get; set; }

		// Physical
		decimal? Weight { get; set; }
		decimal? Width { get; set; }
		decimal? Depth { get; set; }
		decimal? Height { get; set; }
		int? SortOrder { get; set; }


		// Derived
		long? ProductHash { get; set; }

		#endregion


		#region Virtual Fields

		// Single related record
		int? CompanyID { get; set; }
		/// <summary>
		/// The Company and Package navigations are optional because their IDs are nullable.
		/// XmlSerializer skips both, so XML carries only CompanyID and PackageID.
		/// </summary>
		[XmlIgnore]
		Company Company { get; set; }
		int? PackageID { get; set; }
		[XmlIgnore]
		Package Package { get; set; }

		// Multiple related collections
		[XmlIgnore]
		ICollection<CompanyProduct> CompanyProducts { get; set; }
		[XmlIgnore]
		ICollection<Inventory> Inventories { get; set; }
		[XmlIgnore]
		ICollection<CartItem> CartItems { get; set; }
		[XmlIgnore]
		ICollection<Favorite> Favorites { get; set; }
		/// <summary>
		/// There are two collections of ProductAssociation because an association refers to a
		/// product twice, through PrimaryProductID and AssociatedProductID. Entity Framework needs
		/// a separate inverse for each of these relationships.
		/// </summary>
		[XmlIgnore]
		ICollection<ProductAssociation> ProductAssociations { get; set; }
		[XmlIgnore]
		ICollection<ProductAssociation> ProductsAssociatedWith { get; set; }
		[XmlIgnore]
		ICollection<ProductAttributeFilterValue> ProductAttributeFilterValues { get; set; }
		[XmlIgnore]
		ICollection<ProductFile> ProductFiles { get; set; }
		[XmlIgnore]
		ICollection<ProductImage> ProductImages { get; set; }
		[XmlIgnore]
		ICollection<ProductCategory> ProductCategories { get; set; }
		[XmlIgnore]
		ICollection<ProductInventoryLocationSection> ProductInventoryLocationSections { get; set; }
		[XmlIgnore]
		ICollection<ProductPricePoint> ProductPricePoints { get; set; }
		[XmlIgnore]
		ICollection<ProductReview> ProductReviews { get; set; }
		[XmlIgnore]
		ICollection<DiscountProduct> DiscountProducts { get; set; }
		[XmlIgnore]
		ICollection<SalesOrderItem> SalesOrderItems { get; set; }
		[XmlIgnore]
		ICollection<ManufacturerProduct> ManufacturerProducts { get; set; }
		[XmlIgnore]
		ICollection<VendorProduct> VendorProducts { get; set; }
		[XmlIgnore]
		ICollection<CartItemVariation> CartItemVariations { get; set; }
		[XmlIgnore]
		ICollection<PurchaseOrderItemVariation> PurchaseOrderItemVariations { get; set; }
		[XmlIgnore]
		ICollection<PatientCaseItem> PatientCaseItems { get; set; }
		[XmlIgnore]
		ICollection<RecallNoticeProduct> RecallNoticeProducts { get; set; }

		#endregion
	}

	/// <summary>
	/// A product together with the variant ID's that belong to it
	/// </summary>
	public interface IProductAndVariantIDs
	{
		/// <summary>
		/// VariantIDs holds plain ints, not loaded product entities.
		/// </summary>
		IProduct Product { get; set; }
		List<int> VariantIDs { get; set; }
	}
}
