/*
 * Holds one product's data as a plain model that both the service layer and code written against
 * IProductModel can use. Each related object and child list is stored once, in a property of a
 * concrete model type. An explicit interface member beside it reads and writes that same property
 * through the interface type. Interface reads of lists build a fresh list on each call, and
 * interface writes cast every item back to the concrete type. No member depends on another being
 * called first, and nothing here keeps IDs, flags and objects consistent with each other.
 */
using MileTro.Interfaces.Models;
using ServiceStack;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MileTro.Models
{
	/// <summary>
	/// Adds product fields to NameableBaseModel and meets IProductModel largely through explicit
	/// interface members that forward to the public properties.
	/// </summary>
	public class ProductModel : NameableBaseModel, IProductModel
	{
		#region Type for Product, inherited from IHaveANullableTypeBaseModel<ITypeModel>

		/// <summary>
		/// Stored apart from Type below, so replacing one leaves the other unchanged.
		/// </summary>
		[ApiMember(Name = "TypeID", DataType = "int?", ParameterType = "body", Description = "Identifier for the Type of this object, optional", IsRequired = true)]
		public int? TypeID { get; set; }

		/// <summary>
		/// Declared with new, so it hides any inherited member named Type. Code holding this object
		/// as NameableBaseModel reaches that inherited member, not this property.
		/// </summary>
		[ApiMember(Name = "Type", DataType = "TypeModel", ParameterType = "body", Description = "Model for Type of this object, optional", IsRequired = true)]
		public new TypeModel Type { get; set; }
		/// <summary>
		/// A null value stores null. A value that is an ITypeModel but not a TypeModel makes the
		/// cast throw InvalidCastException, so interface callers must pass TypeModel instances.
		/// </summary>
		ITypeModel IHaveANullableTypeBaseModel<ITypeModel>.Type { get { return Type; } set { Type = (TypeModel)value; } }

		/// <summary>
		/// TypeKey and TypeName are stored copies, not computed from Type, so they keep their
		/// values if Type is replaced.
		/// </summary>
		[ApiMember(Name = "TypeKey", DataType = "string", ParameterType = "body", Description = "Key for the Type of this object, read-only", IsRequired = true)]
		public string TypeKey { get; set; }

		[ApiMember(Name = "TypeName", DataType = "string", ParameterType = "body", Description = "Name for the Type of this object, read-only", IsRequired = true)]
		public string TypeName { get; set; }

		#endregion

		#region SEO for Product, inherited from IHaveSeoBaseModel

		[ApiMember(Name = "SeoKeywords", DataType = "string", ParameterType = "body", Description = "SEO Keywords to use in the Meta tags of the page for this object", IsRequired = false)]
		public string SeoKeywords { get; set; }

		[ApiMember(Name = "SeoUrl", DataType = "string", ParameterType = "body", Description = "SEO URL to use to link to the page for this object", IsRequired = false)]
		public string SeoUrl { get; set; }

		[ApiMember(Name = "SeoDescription", DataType = "string", ParameterType = "body", Description = "SEO Description to use in the Meta tags of the page for this object", IsRequired = false)]
		public string SeoDescription { get; set; }

		[ApiMember(Name = "SeoMetaData", DataType = "string", ParameterType = "body", Description = "SEO General Meta Data to use in the Meta tags of the page for this object", IsRequired = false)]
		public string SeoMetaData { get; set; }

		[ApiMember(Name = "SeoPageTitle", DataType = "string", ParameterType = "body", Description = "SEO Page Title to use in the Meta tags of the page for this object", IsRequired = false)]
		public string SeoPageTitle { get; set; }

		#endregion

		#region Parent and Children for Product, inherited from IHaveAParentBaseModel<IProductModel>

		public int? ParentID { get; set; }
		/// <summary>
		/// Parent and Children together can form a reference cycle, where a child's Parent holds it
		/// in Children. That matters to anything that walks or serializes the whole object graph.
		/// </summary>
		public new ProductModel Parent { get; set; }
		/// <summary>
		/// Same cast rule as the Type bridge: null passes through, and any IProductModel that is
		/// not a ProductModel throws on assignment.
		/// </summary>
		IProductModel IHaveAParentBaseModel<IProductModel>.Parent { get { return Parent; } set { Parent = (ProductModel)value; } }

		/// <summary>
		/// Also hides an inherited member with new. Items are ProductModel, so products can nest to
		/// any depth.
		/// </summary>
		public new List<ProductModel> Children { get; set; }
		/// <summary>
		/// The getter returns a new list holding the same item references on every call, so changes
		/// to that list never reach Children. For example, read 3 items, Add one to the result,
		/// read again and there are still 3; assign the list back to apply it. The setter copies
		/// into a new List&lt;ProductModel&gt;. If any item is not a ProductModel, Cast throws
		/// during ToList, before the assignment, so Children keeps its old value.
		/// </summary>
		List<IProductModel> IHaveAParentBaseModel<IProductModel>.Children { get { return Children == null ? null : Children.ToList<IProductModel>(); } set { Children = value == null ? null : value.Cast<ProductModel>().ToList(); } }

		/// <summary>
		/// Stored flag, not derived from Children, so it can read true while Children is null or
		/// empty.
		/// </summary>
		[ApiMember(Name = "HasChildren", DataType = "bool", ParameterType = "body", Description = "Whether or not the object has child objects (read-only)", IsRequired = false)]
		public bool HasChildren { get; set; }

		#endregion

		#region Product properties

		public string ManufacturerPartNumber { get; set; }
		public string ShortDescription { get; set; }
		public bool IsVisible { get; set; }
		public bool? IsQuotable { get; set; }
		public bool? IsTaxable { get; set; }
		public bool? IsSale { get; set; }
		public bool? IsFreeShipping { get; set; }
		public decimal? PriceBase { get; set; }
		public decimal? PriceReduction { get; set; }
		public decimal? PriceSale { get; set; }
		public decimal? PriceMsrp { get; set; }
		public decimal? HandlingCharge { get; set; }
		/// <summary>
		/// Stock quantities are decimal?, so fractions are allowed and null is a separate state
		/// from zero.
		/// </summary>
		public decimal? StockQuantity { get; set; }
		public decimal? StockQuantityBroken { get; set; }
		public bool IsUnlimitedStock { get; set; }
		public bool? AllowBackOrder { get; set; }
		public bool? IsDiscontinued { get; set; }
		public string UnitOfMeasure { get; set; }
		public decimal? MinimumPurchaseQuantity { get; set; }
		public decimal? MinimumPurchaseQuantityIfPastPurchased { get; set; }
		public decimal? MaximumPurchaseQuantity { get; set; }
		public decimal? MaximumPurchaseQuantityIfPastPurchased { get; set; }
		public string KitParentKeyForQuantity { get; set; }
		public decimal? KitQuantityOfParent { get; set; }
		public string KitCapacity { get; set; }
		public decimal? KitBaseQuantityPriceMultiplier { get; set; }
		public DateTime? AvailableStartDate { get; set; }
		public DateTime? AvailableEndDate { get; set; }
		public decimal? Weight { get; set; }
		public decimal? Width { get; set; }
		public decimal? Depth { get; set; }
		public decimal? Height { get; set; }
		public long? ProductHash { get; set; }

		public decimal? VariationsSum { get; set; }
		public string ImageFileName { get; set; }
		public bool? PurchaseableByCurrentUser { get; set; }
		public int? SortOrder { get; set; }
		public bool InWishList { get; set; }

		public int? CompanyID { get; set; }
		public CompanyModel Company { get; set; }
		/// <summary>
		/// Bridges Company with the same rule: null passes, and a wrong type throws. CompanyID is
		/// kept separately and is not updated by it.
		/// </summary>
		ICompanyModel IProductModel.Company { get { return Company; } set { Company = (CompanyModel)value; } }

		public int? PackageID { get; set; }
		public PackageModel Package { get; set; }
		/// <summary>
		/// Same pattern for Package; PackageID stays independent.
		/// </summary>
		IPackageModel IProductModel.Package { get { return Package; } set { Package = (PackageModel)value; } }

		#endregion

		#region Attributes

		[ApiMember(Name = "Attributes", DataType = "List<AttributeModel>", ParameterType = "body", IsRequired = false)]
		public List<AttributeModel> Attributes { get; set; }
		/// <summary>
		/// Uses Cast&lt;IAttributeModel&gt;().ToList() rather than ToList&lt;T&gt;, with the same
		/// result: a fresh list of the same items on each read, and a cast of every item to
		/// AttributeModel on write.
		/// </summary>
		List<IAttributeModel> IHaveAttributesBaseModel.Attributes { get { return Attributes == null ? null : Attributes.Cast<IAttributeModel>().ToList(); } set { Attributes = value == null ? null : value.Cast<AttributeModel>().ToList(); } }

		#endregion

		#region Product Child Lists

		/// <summary>
		/// Each list below follows the pattern described for Children: a fresh copy on interface
		/// read, and a throwing cast on interface write.
		/// </summary>
		public List<FileModel> ProductImages { get; set; }
		List<IFileModel> IProductModel.ProductImages { get { return ProductImages == null ? null : ProductImages.ToList<IFileModel>(); } set { ProductImages = value == null ? null : value.Cast<FileModel>().ToList(); } }
		public List<FileModel> ProductFiles { get; set; }
		List<IFileModel> IProductModel.ProductFiles { get { return ProductFiles == null ? null : ProductFiles.ToList<IFileModel>(); } set { ProductFiles = value == null ? null : value.Cast<FileModel>().ToList(); } }
		public List<ProductModel> Variations { get; set; }
		/// <summary>
		/// Variations are themselves ProductModel instances, so a variation can carry its own
		/// Variations and Children.
		/// </summary>
		List<IProductModel> IProductModel.Variations { get { return Variations == null ? null : Variations.ToList<IProductModel>(); } set { Variations = value == null ? null : value.Cast<ProductModel>().ToList(); } }
		public List<VendorProductModel> VendorProducts { get; set; }
		List<IVendorProductModel> IProductModel.VendorProducts { get { return VendorProducts == null ? null : VendorProducts.ToList<IVendorProductModel>(); } set { VendorProducts = value == null ? null : value.Cast<VendorProductModel>().ToList(); } }
		public List<ManufacturerProductModel> ManufacturerProducts { get; set; }
		List<IManufacturerProductModel> IProductModel.ManufacturerProducts { get { return ManufacturerProducts == null ? null : ManufacturerProducts.ToList<IManufacturerProductModel>(); } set { ManufacturerProducts = value == null ? null : value.Cast<ManufacturerProductModel>().ToList(); } }
		public List<ProductCategoryModel> ProductCategories { get; set; }
		List<IProductCategoryModel> IProductModel.ProductCategories { get { return ProductCategories == null ? null : ProductCategories.ToList<IProductCategoryModel>(); } set { ProductCategories = value == null ? null : value.Cast<ProductCategoryModel>().ToList(); } }
		public List<ProductPricePointModel> ProductPricePoints { get; set; }
		List<IProductPricePointModel> IProductModel.ProductPricePoints { get { return ProductPricePoints == null ? null : ProductPricePoints.ToList<IProductPricePointModel>(); } set { ProductPricePoints = value == null ? null : value.Cast<ProductPricePointModel>().ToList(); } }
		public List<CompanyProductModel> CompanyProducts { get; set; }
		List<ICompanyProductModel> IProductModel.CompanyProducts { get { return CompanyProducts == null ? null : CompanyProducts.ToList<ICompanyProductModel>(); } set { CompanyProducts = value == null ? null : value.Cast<CompanyProductModel>().ToList(); } }
		public List<DiscountModel> DiscountProducts { get; set; }
		List<IDiscountModel> IProductModel.DiscountProducts { get { return DiscountProducts == null ? null : DiscountProducts.ToList<IDiscountModel>(); } set { DiscountProducts = value == null ? null : value.Cast<DiscountModel>().ToList(); } }
		public List<FavoriteModel> Favorites { get; set; }
		List<IFavoriteModel> IProductModel.Favorites { get { return Favorites == null ? null : Favorites.ToList<IFavoriteModel>(); } set { Favorites = value == null ? null : value.Cast<FavoriteModel>().ToList(); } }
		public List<ProductAssociationModel> ProductAssociations { get; set; }
		List<IProductAssociationModel> IProductModel.ProductAssociations { get { return ProductAssociations == null ? null : ProductAssociations.ToList<IProductAssociationModel>(); } set { ProductAssociations = value == null ? null : value.Cast<ProductAssociationModel>().ToList(); } }
		public List<AttributeModel> ProductAttributeFilterValues { get; set; }
		List<IAttributeModel> IProductModel.ProductAttributeFilterValues { get { return ProductAttributeFilterValues == null ? null : ProductAttributeFilterValues.ToList<IAttributeModel>(); } set { ProductAttributeFilterValues = value == null ? null : value.Cast<AttributeModel>().ToList(); } }
		public List<InventoryModel> Inventories { get; set; }
		List<IInventoryModel> IProductModel.Inventories { get { return Inventories == null ? null : Inventories.ToList<IInventoryModel>(); } set { Inventories = value == null ? null : value.Cast<InventoryModel>().ToList(); } }
		public List<ProductInventoryLocationSectionModel> ProductInventoryLocationSections { get; set; }
		List<IProductInventoryLocationSectionModel> IProductModel.ProductInventoryLocationSections { get { return ProductInventoryLocationSections == null ? null : ProductInventoryLocationSections.ToList<IProductInventoryLocationSectionModel>(); } set { ProductInventoryLocationSections = value == null ? null : value.Cast<ProductInventoryLocationSectionModel>().ToList(); } }
		public List<ProductReviewModel> ProductReviews { get; set; }
		List<IProductReviewModel> IProductModel.ProductReviews { get { return ProductReviews == null ? null : ProductReviews.ToList<IProductReviewModel>(); } set { ProductReviews = value == null ? null : value.Cast<ProductReviewModel>().ToList(); } }

		/// <summary>
		/// Holds the same element type as ProductAssociations in an independent list; filling one
		/// does not fill the other.
		/// </summary>
		public List<ProductAssociationModel> ProductsAssociatedWith { get; set; }
		List<IProductAssociationModel> IProductModel.ProductsAssociatedWith { get { return ProductsAssociatedWith == null ? null : ProductsAssociatedWith.ToList<IProductAssociationModel>(); } set { ProductsAssociatedWith = value == null ? null : value.Cast<ProductAssociationModel>().ToList(); } }

		public List<RecallNoticeProductModel> RecallNoticeProducts { get; set; }
		List<IRecallNoticeProductModel> IProductModel.RecallNoticeProducts { get { return RecallNoticeProducts == null ? null : RecallNoticeProducts.ToList<IRecallNoticeProductModel>(); } set { RecallNoticeProducts = value == null ? null : value.Cast<RecallNoticeProductModel>().ToList(); } }
		public List<SalesItemBaseModel> CartItems { get; set; }
		/// <summary>
		/// CartItems, SalesOrderItems and PatientCaseItems share SalesItemBaseModel as their
		/// element type but are separate lists. An interface write needs every item to be a
		/// SalesItemBaseModel or a derived type.
		/// </summary>
		List<ISalesItemBaseModel> IProductModel.CartItems { get { return CartItems == null ? null : CartItems.ToList<ISalesItemBaseModel>(); } set { CartItems = value == null ? null : value.Cast<SalesItemBaseModel>().ToList(); } }
		public List<SalesItemVariationModel> CartItemVariations { get; set; }
		List<ISalesItemVariationModel> IProductModel.CartItemVariations { get { return CartItemVariations == null ? null : CartItemVariations.ToList<ISalesItemVariationModel>(); } set { CartItemVariations = value == null ? null : value.Cast<SalesItemVariationModel>().ToList(); } }
		public List<SalesItemVariationModel> PurchaseOrderItemVariations { get; set; }
		List<ISalesItemVariationModel> IProductModel.PurchaseOrderItemVariations { get { return PurchaseOrderItemVariations == null ? null : PurchaseOrderItemVariations.ToList<ISalesItemVariationModel>(); } set { PurchaseOrderItemVariations = value == null ? null : value.Cast<SalesItemVariationModel>().ToList(); } }
		public List<SalesItemBaseModel> SalesOrderItems { get; set; }
		List<ISalesItemBaseModel> IProductModel.SalesOrderItems { get { return SalesOrderItems == null ? null : SalesOrderItems.ToList<ISalesItemBaseModel>(); } set { SalesOrderItems = value == null ? null : value.Cast<SalesItemBaseModel>().ToList(); } }
		public List<SalesItemBaseModel> PatientCaseItems { get; set; }
		/// <summary>
		/// An interface read of any list here returns null, not an empty list, when the backing
		/// property is null, so callers on either side must check before enumerating.
		/// </summary>
		List<ISalesItemBaseModel> IProductModel.PatientCaseItems { get { return PatientCaseItems == null ? null : PatientCaseItems.ToList<ISalesItemBaseModel>(); } set { PatientCaseItems = value == null ? null : value.Cast<SalesItemBaseModel>().ToList(); } }

		#endregion
	}
}
