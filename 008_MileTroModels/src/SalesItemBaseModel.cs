/*
 * Holds one denormalized line of a quote, order or invoice: quantities and prices, a product and
 * an alternate product, the owning user, the parent sales collection, a status, and lists of
 * variations, discounts, attributes, inventories and shipments. Each related record appears as an
 * ID, often with a key and copied display strings, plus an optional full object, and nothing here
 * keeps these in step, so callers must fill them consistently. The ISalesItemBaseModel view
 * exposes the same data through interface types by casting values on set and copying lists on get,
 * while the public members use the concrete classes.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using MileTro.Interfaces.Models;
using ServiceStack;

namespace MileTro.Models
{
	/// <summary>
	/// A denormalized base record for a Quote, Order, and Invoice.
	/// </summary>
	[DebuggerDisplay("SalesItemBaseModel (ID:{ProductID}:{AltProductID} N:{ProductName}:{AltProductName})")]
	public class SalesItemBaseModel
		: NameableBaseModel
		, ISalesItemBaseModel
	{
		public decimal Quantity { get; set; }
		public decimal? QuantityBackOrdered { get; set; }
		public decimal UnitCorePrice { get; set; }
		public decimal? UnitSoldPrice { get; set; }
		/// <summary>
		/// ExtendedPrice is stored as given; nothing in this class computes it from Quantity and
		/// the unit prices, so callers must set it themselves.
		/// </summary>
		public decimal ExtendedPrice { get; set; }
		public int SourceID { get; set; }
		public int? SourceType { get; set; }
		public int? ItemType { get; set; }
		public string UnitOfMeasure { get; set; }
		public string Sku { get; set; }
		public decimal? QuantityReceived { get; set; }
		public decimal? NewQuantityReceived { get; set; }

		public int? ProductID { get; set; }
		public ProductModel Product { get; set; }
		/// <summary>
		/// The setter casts to ProductModel, so null stays null but any other IProductModel
		/// implementation throws InvalidCastException; AltProduct, User, Master, Status and
		/// VendorProduct follow the same rule.
		/// </summary>
		IProductModel ISalesItemBaseModel.Product { get { return Product; } set { Product = (ProductModel)value; } }
		public string ProductKey { get; set; }
		public string ProductName { get; set; }
		public string ProductThumbnailImage { get; set; }
		public string ProductDescription { get; set; }
		public string ProductSeoUrl { get; set; }

		public int? AltProductID { get; set; }
		public ProductModel AltProduct { get; set; }
		IProductModel ISalesItemBaseModel.AltProduct { get { return AltProduct; } set { AltProduct = (ProductModel)value; } }
		public string AltProductKey { get; set; }
		public string AltProductName { get; set; }
		public string AltProductThumbnailImage { get; set; }
		public string AltProductDescription { get; set; }
		public string AltProductSeoUrl { get; set; }

		public int? UserID { get; set; }
		public UserModel User { get; set; }
		IUserModel ISalesItemBaseModel.User { get { return User; } set { User = (UserModel)value; } }
		public string UserKey { get; set; }

		public int MasterID { get; set; }
		public string MasterKey { get; set; }
		public SalesCollectionBaseModel Master { get; set; }
		ISalesCollectionBaseModel ISalesItemBaseModel.Master { get { return Master; } set { Master = (SalesCollectionBaseModel)value; } }

		public int? StatusID { get; set; }
		public StatusModel Status { get; set; }
		IStatusModel ISalesItemBaseModel.Status { get { return Status; } set { Status = (StatusModel)value; } }
		public string StatusKey { get; set; }
		public string StatusName { get; set; }

		public List<int> VariantIDs { get; set; }
		public virtual List<SalesItemVariationModel> Variations { get; set; }
		/// <summary>
		/// The getter returns a new list on every call, so adding to it leaves Variations
		/// unchanged; the setter copies at once and throws InvalidCastException if an element is
		/// not a SalesItemVariationModel. Null passes through both ways, and Discounts, Attributes,
		/// Inventories and Shipments behave the same.
		/// </summary>
		List<ISalesItemVariationModel> ISalesItemBaseModel.Variations { get { return Variations?.ToList<ISalesItemVariationModel>(); } set { Variations = value?.Cast<SalesItemVariationModel>().ToList(); } }
		public virtual List<DiscountModel> Discounts { get; set; }
		List<IDiscountModel> ISalesItemBaseModel.Discounts { get { return Discounts?.ToList<IDiscountModel>(); } set { Discounts = value?.Cast<DiscountModel>().ToList(); } }
		public virtual List<AttributeModel> Attributes { get; set; }
		List<IAttributeModel> ISalesItemBaseModel.Attributes { get { return Attributes?.ToList<IAttributeModel>(); } set { Attributes = value?.Cast<AttributeModel>().ToList(); } }

		public DateTime SalesOrderDate { get; set; }
		public string ShippingCarrierName { get; set; }
		public string ShippingCarrierMethodName { get; set; }
		public string TrackingNumber { get; set; }
		public DateTime? EstimatedArrival { get; set; }
		public DateTime? DateReceived { get; set; }

		public Guid? CartSessionID { get; set; }
		public int? MaxAllowedInCart { get; set; }

		public int? VendorProductID { get; set; }
		public VendorProductModel VendorProduct { get; set; }
		IVendorProductModel ISalesItemBaseModel.VendorProduct { get { return VendorProduct; } set { VendorProduct = (VendorProductModel)value; } }
		public List<InventoryModel> Inventories { get; set; }
		List<IInventoryModel> ISalesItemBaseModel.Inventories { get { return Inventories?.ToList<IInventoryModel>(); } set { Inventories = value?.Cast<InventoryModel>().ToList(); } }
		public List<ShipmentModel> Shipments { get; set; }
		List<IShipmentModel> ISalesItemBaseModel.Shipments { get { return Shipments?.ToList<IShipmentModel>(); } set { Shipments = value?.Cast<ShipmentModel>().ToList(); } }
		public List<string> ProductDownloads { get; set; }
	}
}
