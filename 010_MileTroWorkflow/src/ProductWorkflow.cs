/*
 * Products: lookup (by ID, key, SEO URL, UDI), priced product models for the shop, the
 * merchandising lists, the faceted catalogue search with its metadata, attribute values and price
 * range, reviews, the import check and the Excel export. Prices come from the price factory for the
 * account's price point; a product of the type "Kit" is priced and stocked as a kit.
 */
namespace MileTro.Workflow
{
	using System;
	using System.Collections.Generic;
	using System.Data;
	using System.Data.Entity;
	using System.Diagnostics.Contracts;
	using System.Linq;
	using DataModel;
	using Interfaces.DataModel;
	using Interfaces.Factories;
	using Interfaces.Models;
	using Interfaces.Workflow;
	using Mapper;
	using Models;
	using Searching;

	/// <summary>
	/// The lookups all start from Active(), so inactive products are never returned by them. Priced
	/// and Listed both go through MapProduct, which runs AddUnitAndSalePriceToProductModel. The
	/// catalogue methods share CatalogQuery, which is then turned into catalogue items by
	/// CatalogItems. The associate workflows are used only from AssignAdditionalProperties when a
	/// product is saved.
	/// </summary>
	public class ProductWorkflow : WorkflowForNameableBases<IProductModel, IProductSearchModel, IProduct, Product>, IProductWorkflow
	{
		/// <summary>
		/// Each collaborator is resolved from the container, whereas the other constructors receive
		/// them as arguments.
		/// </summary>
		public ProductWorkflow()
		{
			PriceFactory = RegistryLoader.ContainerInstance.GetInstance<IPriceFactory>();
			AssociateProductCategoriesWorkflow = RegistryLoader.ContainerInstance.GetInstance<IAssociateProductCategoriesWorkflow>();
			AssociateProductAttributesWorkflow = RegistryLoader.ContainerInstance.GetInstance<IAssociateProductAttributeValues>();
			AssociateProductImagesWorkflow = RegistryLoader.ContainerInstance.GetInstance<IAssociateProductImagesWorkflow>();
			AssociateProductFilesWorkflow = RegistryLoader.ContainerInstance.GetInstance<IAssociateProductFilesWorkflow>();
			AssociateProductPricePointsWorkflow = RegistryLoader.ContainerInstance.GetInstance<IAssociateProductPricePointsWorkflow>();
			AssociateProductVendorsWorkflow = RegistryLoader.ContainerInstance.GetInstance<IAssociateProductVendorsWorkflow>();
			AssociateProductManufacturersWorkflow = RegistryLoader.ContainerInstance.GetInstance<IAssociateProductManufacturersWorkflow>();
			AssociateProductInventoryLocationSectionsWorkflow = RegistryLoader.ContainerInstance.GetInstance<IAssociateProductInventoryLocationSectionsWorkflow>();
			AssociateProductsWorkflow = RegistryLoader.ContainerInstance.GetInstance<IAssociateProductsWorkflow>();
		}

		/// <summary>
		/// Passes the one context as both the primary and the alternate context.
		/// </summary>
		public ProductWorkflow(IMileTroEntities context, IPriceFactory priceFactory, IAssociateProductCategoriesWorkflow associateProductCategoriesWorkflow, IAssociateProductAttributeValues associateProductAttributesWorkflow, IAssociateProductImagesWorkflow associateProductImagesWorkflow, IAssociateProductFilesWorkflow associateProductFilesWorkflow, IAssociateProductPricePointsWorkflow associateProductPricePointsWorkflow, IAssociateProductVendorsWorkflow associateProductVendorsWorkflow, IAssociateProductManufacturersWorkflow associateProductManufacturersWorkflow, IAssociateProductInventoryLocationSectionsWorkflow associateProductInventoryLocationSectionsWorkflow, IAssociateProductsWorkflow associateProductsWorkflow)
			: this(context, context, priceFactory, associateProductCategoriesWorkflow, associateProductAttributesWorkflow, associateProductImagesWorkflow, associateProductFilesWorkflow, associateProductPricePointsWorkflow, associateProductVendorsWorkflow, associateProductManufacturersWorkflow, associateProductInventoryLocationSectionsWorkflow, associateProductsWorkflow)
		{
		}

		public ProductWorkflow(IMileTroEntities context, IMileTroEntities altContext, IPriceFactory priceFactory, IAssociateProductCategoriesWorkflow associateProductCategoriesWorkflow, IAssociateProductAttributeValues associateProductAttributesWorkflow, IAssociateProductImagesWorkflow associateProductImagesWorkflow, IAssociateProductFilesWorkflow associateProductFilesWorkflow, IAssociateProductPricePointsWorkflow associateProductPricePointsWorkflow, IAssociateProductVendorsWorkflow associateProductVendorsWorkflow, IAssociateProductManufacturersWorkflow associateProductManufacturersWorkflow, IAssociateProductInventoryLocationSectionsWorkflow associateProductInventoryLocationSectionsWorkflow, IAssociateProductsWorkflow associateProductsWorkflow)
			: base(context, altContext)
		{
			PriceFactory = priceFactory;
			AssociateProductCategoriesWorkflow = associateProductCategoriesWorkflow;
			AssociateProductAttributesWorkflow = associateProductAttributesWorkflow;
			AssociateProductImagesWorkflow = associateProductImagesWorkflow;
			AssociateProductFilesWorkflow = associateProductFilesWorkflow;
			AssociateProductPricePointsWorkflow = associateProductPricePointsWorkflow;
			AssociateProductVendorsWorkflow = associateProductVendorsWorkflow;
			AssociateProductManufacturersWorkflow = associateProductManufacturersWorkflow;
			AssociateProductInventoryLocationSectionsWorkflow = associateProductInventoryLocationSectionsWorkflow;
			AssociateProductsWorkflow = associateProductsWorkflow;
		}

		private IPriceFactory PriceFactory { get; }
		private IAssociateProductCategoriesWorkflow AssociateProductCategoriesWorkflow { get; }
		private IAssociateProductAttributeValues AssociateProductAttributesWorkflow { get; }
		private IAssociateProductImagesWorkflow AssociateProductImagesWorkflow { get; }
		private IAssociateProductFilesWorkflow AssociateProductFilesWorkflow { get; }
		private IAssociateProductPricePointsWorkflow AssociateProductPricePointsWorkflow { get; }
		private IAssociateProductVendorsWorkflow AssociateProductVendorsWorkflow { get; }
		private IAssociateProductManufacturersWorkflow AssociateProductManufacturersWorkflow { get; }
		private IAssociateProductInventoryLocationSectionsWorkflow AssociateProductInventoryLocationSectionsWorkflow { get; }
		private IAssociateProductsWorkflow AssociateProductsWorkflow { get; }

		/// <summary>The variants whose prices add to a catalogue item's price (none unless set).</summary>
		public List<int> LocationSpecificVariantIDs { get; set; } = new List<int>();

		protected override IDbSet<Product> GetDbSet() => EntityContext.Products;

		public override Func<Product, IProductModel> MapFromConcreteFull => MapProductModelFromEntityFull;
		public override Func<Product, IProductModel> MapFromConcreteLite => BaseModelMapper.MapProductModelFromEntityLite;
		public override Func<Product, IProductModel> MapFromConcreteList => BaseModelMapper.MapProductModelFromEntityList;

		/// <summary>The lite product with its active related records, each mapped lite.</summary>
		private static IProductModel MapProductModelFromEntityFull(Product e)
		{
			var model = (ProductModel)e.MapProductModelFromEntityLite();
			if (model == null) return null;
			model.Type = (TypeModel)e.Type?.MapProductTypeModelFromEntityLite();
			model.Attributes = e.Attributes.Where(x => x.Active).Select(x => (AttributeModel)x.MapProductAttributeModelFromEntityLite()).ToList();
			model.ProductImages = e.ProductImages.Where(x => x.Active).Select(x => (FileModel)x.MapProductImageModelFromEntityLite()).ToList();
			model.ProductFiles = e.ProductFiles.Where(x => x.Active).Select(x => (FileModel)x.MapProductFileModelFromEntityLite()).ToList();
			model.ProductCategories = e.ProductCategories.Where(x => x.Active).Select(x => (ProductCategoryModel)x.MapProductCategoryModelFromEntityLite()).ToList();
			model.ProductPricePoints = e.ProductPricePoints.Where(x => x.Active).Select(x => (ProductPricePointModel)x.MapProductPricePointModelFromEntityLite()).ToList();
			model.ProductInventoryLocationSections = e.ProductInventoryLocationSections.Where(x => x.Active).Select(x => (ProductInventoryLocationSectionModel)x.MapProductInventoryLocationSectionModelFromEntityLite()).ToList();
			model.ProductAssociations = e.ProductAssociations.Where(x => x.Active).Select(x => (ProductAssociationModel)x.MapProductAssociationModelFromEntityLite()).ToList();
			model.VendorProducts = e.VendorProducts.Where(x => x.Active).Select(x => (VendorProductModel)x.MapVendorProductModelFromEntityLite()).ToList();
			model.ManufacturerProducts = e.ManufacturerProducts.Where(x => x.Active).Select(x => (ManufacturerProductModel)x.MapManufacturerProductModelFromEntityLite()).ToList();
			model.Variations = e.Children.Where(x => x.Active).Select(x => (ProductModel)x.MapProductModelFromEntityLite()).ToList();
			return model;
		}

		#region Search, Create and Update

		protected override IQueryable<Product> FilterQueryByModelExtension(IQueryable<Product> query, IProductSearchModel search)
		{
			// Runs the inherited filters and the type-search filter first. Every further filter
			// applies only when its search field is set, and the filters combine with AND.
			query = base.FilterQueryByModelExtension(query, search).FilterByHaveATypeSearchModel(search);
			if (search.TypeID.HasValue) query = query.Where(p => p.TypeID == search.TypeID);
			if (!string.IsNullOrWhiteSpace(search.TypeName)) query = query.Where(p => p.Type.Name == search.TypeName);
			// A non-empty list of type names keeps products whose type name equals any one of
			// them.
			if (search.TypeNames != null && search.TypeNames.Any()) query = query.Where(p => search.TypeNames.Contains(p.Type.Name));
			if (search.IsVisible.HasValue) query = query.Where(p => p.IsVisible == search.IsVisible);
			if (!string.IsNullOrWhiteSpace(search.SEOURL)) query = query.Where(p => p.SeoUrl == search.SEOURL);
			// The category filters only consider active product-category links, so a product is
			// not found through a link that has been deactivated.
			if (search.CategoryID.HasValue) query = query.Where(p => p.ProductCategories.Any(pc => pc.Active && pc.CategoryID == search.CategoryID));
			if (!string.IsNullOrWhiteSpace(search.CategoryName)) query = query.Where(p => p.ProductCategories.Any(pc => pc.Active && pc.Category.Name == search.CategoryName));
			if (!string.IsNullOrWhiteSpace(search.CategorySEOURL)) query = query.Where(p => p.ProductCategories.Any(pc => pc.Active && pc.Category.SeoUrl == search.CategorySEOURL));
			if (search.Weight.HasValue) query = query.Where(p => p.Weight == search.Weight);
			if (search.VendorID.HasValue) query = query.Where(p => p.VendorProducts.Any(vp => vp.Active && vp.VendorID == search.VendorID));
			// The term is tested as a substring of the name, the custom key and the short
			// description; a match in any one of them is enough.
			if (!string.IsNullOrWhiteSpace(search.SearchTerm)) query = query.Where(p => p.Name.Contains(search.SearchTerm) || p.CustomKey.Contains(search.SearchTerm) || p.ShortDescription.Contains(search.SearchTerm));
			return query;
		}

		protected override void AssignAdditionalProperties(IProduct entity, IProductModel model, DateTime timestamp)
		{
			// Copies the inherited fields first, then the product fields, and last lets each
			// associate workflow update its related rows from the model, all with the same
			// timestamp.
			base.AssignAdditionalProperties(entity, model, timestamp);
			// A given TypeID wins. Otherwise a non-blank TypeName is looked up, and a name with no
			// type, or a blank name, leaves TypeID null.
			entity.TypeID = model.TypeID ?? (string.IsNullOrWhiteSpace(model.TypeName) ? null : EntityContext.ProductTypes.Where(t => t.Name == model.TypeName).Select(t => (int?)t.ID).FirstOrDefault());
			entity.ParentID = model.ParentID;
			entity.SeoKeywords = model.SeoKeywords;
			entity.SeoUrl = model.SeoUrl;
			entity.SeoDescription = model.SeoDescription;
			entity.SeoMetaData = model.SeoMetaData;
			entity.SeoPageTitle = model.SeoPageTitle;
			entity.ManufacturerPartNumber = model.ManufacturerPartNumber;
			entity.ShortDescription = model.ShortDescription;
			entity.IsVisible = model.IsVisible;
			entity.IsQuotable = model.IsQuotable;
			entity.IsTaxable = model.IsTaxable;
			entity.IsSale = model.IsSale;
			entity.IsFreeShipping = model.IsFreeShipping;
			entity.PriceBase = model.PriceBase;
			entity.PriceReduction = model.PriceReduction;
			entity.PriceSale = model.PriceSale;
			entity.PriceMsrp = model.PriceMsrp;
			entity.HandlingCharge = model.HandlingCharge;
			entity.StockQuantity = model.StockQuantity;
			entity.IsUnlimitedStock = model.IsUnlimitedStock;
			entity.AllowBackOrder = model.AllowBackOrder;
			entity.IsDiscontinued = model.IsDiscontinued;
			entity.UnitOfMeasure = model.UnitOfMeasure;
			entity.MinimumPurchaseQuantity = model.MinimumPurchaseQuantity;
			entity.MinimumPurchaseQuantityIfPastPurchased = model.MinimumPurchaseQuantityIfPastPurchased;
			entity.MaximumPurchaseQuantity = model.MaximumPurchaseQuantity;
			entity.MaximumPurchaseQuantityIfPastPurchased = model.MaximumPurchaseQuantityIfPastPurchased;
			entity.KitParentKeyForQuantity = model.KitParentKeyForQuantity;
			entity.KitQuantityOfParent = model.KitQuantityOfParent;
			entity.KitCapacity = model.KitCapacity;
			entity.KitBaseQuantityPriceMultiplier = model.KitBaseQuantityPriceMultiplier;
			entity.AvailableStartDate = model.AvailableStartDate;
			entity.AvailableEndDate = model.AvailableEndDate;
			entity.Weight = model.Weight;
			entity.Width = model.Width;
			entity.Depth = model.Depth;
			entity.Height = model.Height;
			entity.SortOrder = model.SortOrder;
			entity.CompanyID = model.CompanyID;
			entity.PackageID = model.PackageID;
			AssociateProductCategoriesWorkflow.AssociateObjects(entity, model, timestamp);
			AssociateProductAttributesWorkflow.AssociateObjects(entity, model, timestamp);
			AssociateProductImagesWorkflow.AssociateObjects(entity, model, timestamp);
			AssociateProductFilesWorkflow.AssociateObjects(entity, model, timestamp);
			AssociateProductPricePointsWorkflow.AssociateObjects(entity, model, timestamp);
			AssociateProductVendorsWorkflow.AssociateObjects(entity, model, timestamp);
			AssociateProductManufacturersWorkflow.AssociateObjects(entity, model, timestamp);
			AssociateProductInventoryLocationSectionsWorkflow.AssociateObjects(entity, model, timestamp);
			AssociateProductsWorkflow.AssociateObjects(entity, model, timestamp);
		}

		public int? CreateLegacyProductWithKey(string productKey, string productName)
		{
			// A blank key creates nothing and returns null.
			if (string.IsNullOrWhiteSpace(productKey)) return null;
			// An existing product's ID is returned as is. Otherwise a new active product is
			// created under the key, named after the key when no name is given, and its ID is
			// returned.
			return CheckExistsByKey(productKey)
				?? Create(new ProductModel { CustomKey = productKey, Name = productName ?? productKey, Active = true }).ID;
		}

		#endregion

		#region Lookup

		/// <summary>
		/// Only active products are found. A missing ID gives null from Priced, so no pricing or
		/// wish-list check is done for it.
		/// </summary>
		public IProductModel Get(int id, List<int> list, string currentAccountPricePointKey, int quantity, int? currentUserID) => Priced(Active().FirstOrDefault(p => p.ID == id), list, currentAccountPricePointKey, quantity, currentUserID);

		/// <summary>
		/// A blank key returns null without querying.
		/// </summary>
		public IProductModel Get(string key, List<int> list, string currentAccountPricePointKey, int quantity, int? currentUserID) => string.IsNullOrWhiteSpace(key) ? null : Priced(Active().FirstOrDefault(p => p.CustomKey == key), list, currentAccountPricePointKey, quantity, currentUserID);

		/// <summary>
		/// Delegates to the inherited one-argument Get rather than to the priced overloads above,
		/// and the same holds for the key overload below.
		/// </summary>
		public IProductModel GetFull(int id) => Get(id);

		public IProductModel GetFull(string key) => Get(key);

		/// <summary>
		/// Identical to the priced Get by ID; the variant IDs are the ones whose prices are summed
		/// into the model.
		/// </summary>
		public IProductModel GetProductVariation(int id, List<int> variantProductIDs, string currentAccountPricePointKey, int quantity, int? currentUserID) => Get(id, variantProductIDs, currentAccountPricePointKey, quantity, currentUserID);

		public IProductModel GetProductBySEOURL(string seourl, string currentAccountPricePointKey, int quantity, int? currentUserID)
		{
			// The contract requires a non-blank SEO URL. No variant IDs are passed to the pricing.
			Contract.Requires<ArgumentNullException>(!string.IsNullOrWhiteSpace(seourl), "SEO Url is required");
			return Priced(Active().FilterProductsBySEOURL(seourl, true).FirstOrDefault(), new List<int>(), currentAccountPricePointKey, quantity, currentUserID);
		}

		/// <summary>The product, or the "Unknown" product (made when missing) that stands in for products no longer known.</summary>
		public IProductModel GetProductOrUnknown(int id) => Get(id) ?? Unknown();

		public IProductModel GetProductOrUnknown(string key) => Get(key) ?? Unknown();

		/// <summary>
		/// The "UNKNOWN" key is not blank, so CreateLegacyProductWithKey returns the ID of the
		/// existing or newly created product, which is then read back.
		/// </summary>
		private IProductModel Unknown() => Get(CreateLegacyProductWithKey("UNKNOWN", "Unknown").Value);

		/// <summary>By a UDI: the whole UDI as key, else its device identifier (the GTIN after "(01)" or a leading "01") as key or part number.</summary>
		public IProductModel GetByUDI(string udi)
		{
			if (string.IsNullOrWhiteSpace(udi)) return null;
			udi = udi.Trim();
			// Ordinal search, so "(01)" is matched character for character.
			var at = udi.IndexOf("(01)", StringComparison.Ordinal);
			// A "(01)" needs 14 characters after it: at + 4 + 14 = at + 18. For
			// "(01)12345678901234(17)…", at is 0 and di is the 14 characters from index 4. Without
			// "(01)", a string starting "01" with at least 16 characters gives the 14 characters
			// from index 2. Anything else leaves di equal to the whole UDI.
			var di = at >= 0 && udi.Length >= at + 18 ? udi.Substring(at + 4, 14) : udi.StartsWith("01") && udi.Length >= 16 ? udi.Substring(2, 14) : udi;
			// The whole UDI as key is tried first. Only then is di compared with both the key and
			// the manufacturer part number.
			var entity = Active().FirstOrDefault(p => p.CustomKey == udi)
				?? Active().FirstOrDefault(p => p.CustomKey == di || p.ManufacturerPartNumber == di);
			return entity == null ? null : MapFromConcreteFull(entity);
		}

		/// <summary>
		/// Inactive rows are included, so this is the full history for the product. A row is dated
		/// by its update date, or its creation date when it was never updated, newest first. ToList
		/// ends the query, so the mapper runs in memory.
		/// </summary>
		public List<IProductInventoryLocationSectionModel> GetInventoryLocationHistory(int id) => EntityContext.ProductInventoryLocationSections
			.Where(s => s.ProductID == id)
			.OrderByDescending(s => s.UpdatedDate ?? s.CreatedDate)
			.ToList()
			.Select(BaseModelMapper.MapProductInventoryLocationSectionModelFromEntityFull)
			.ToList();

		public IQuickOrderFormProductsModel GetProductsByCategory(List<int> productTypeIDs, string currentAccountPricePointKey)
		{
			// Only visible top-level products, meaning those without a parent, are listed; their
			// variations come in through Simplified's children.
			var products = Active().Where(p => p.IsVisible && p.ParentID == null);
			// An empty or null list of type IDs means no type filter. Products without a type drop
			// out when the filter applies.
			if (productTypeIDs != null && productTypeIDs.Any()) products = products.Where(p => p.TypeID != null && productTypeIDs.Contains(p.TypeID.Value));
			// Only active links to active categories count. A product in two categories appears in
			// both groups. The Include calls load the category and product with the links, because
			// grouping and mapping happen in memory afterwards.
			var links = products.SelectMany(p => p.ProductCategories.Where(pc => pc.Active && pc.Category.Active)).Include(pc => pc.Category).Include(pc => pc.Product).ToList();
			return new QuickOrderFormProductsModel
			{
				Headers = productTypeIDs == null ? new List<string>() : EntityContext.ProductTypes.Where(t => productTypeIDs.Contains(t.ID)).Select(t => t.Name).ToList(),
				ProductsByCategory = links.GroupBy(pc => pc.Category)
					.OrderBy(g => g.Key.SortOrder).ThenBy(g => g.Key.Name)
					.Select(g => new ProductByCategoryModel
					{
						CategoryID = g.Key.ID,
						CategoryName = g.Key.Name,
						SortOrder = g.Key.SortOrder,
						Products = g.OrderBy(pc => pc.SortOrder).Select(pc => Simplified(pc.Product, currentAccountPricePointKey)).ToList(),
					}).ToList(),
			};
		}

		/// <summary>
		/// Builds a flat model with the active price points and the active children, each child
		/// simplified the same way. It then prices the model for a quantity of 1 at the given key.
		/// </summary>
		private ProductSimplifiedModel Simplified(Product p, string key)
		{
			var model = new ProductSimplifiedModel
			{
				ID = p.ID, ParentID = p.ParentID, Name = p.Name, ShortDescription = p.ShortDescription, CustomKey = p.CustomKey, SeoUrl = p.SeoUrl,
				PriceBase = p.PriceBase, PriceMsrp = p.PriceMsrp, PriceReduction = p.PriceReduction, PriceSale = p.PriceSale,
				ProductPricePoints = p.ProductPricePoints.Where(x => x.Active).Select(ProductPricePointMapper.MapLite).ToList(),
				StockQuantity = p.StockQuantity, AllowBackOrder = p.AllowBackOrder, IsDiscontinued = p.IsDiscontinued, UnitOfMeasure = p.UnitOfMeasure,
				MinimumPurchaseQuantity = p.MinimumPurchaseQuantity, MinimumPurchaseQuantityIfPastPurchased = p.MinimumPurchaseQuantityIfPastPurchased,
				MaximumPurchaseQuantity = p.MaximumPurchaseQuantity, MaximumPurchaseQuantityIfPastPurchased = p.MaximumPurchaseQuantityIfPastPurchased,
				KitParentKeyForQuantity = p.KitParentKeyForQuantity, KitQuantityOfParent = p.KitQuantityOfParent, KitCapacity = p.KitCapacity, KitBaseQuantityPriceMultiplier = p.KitBaseQuantityPriceMultiplier,
				Children = p.Children.Where(c => c.Active).Select(c => Simplified(c, key)).ToList(),
			};
			var price = PriceFactory.CalculatePrice(model, false, 1, key);
			var sale = PriceFactory.CalculatePrice(model, true, 1, key);
			// A negative result leaves the stored price on the model. Any price of zero or more
			// replaces it.
			if (price >= 0m) model.PriceBase = price;
			if (sale >= 0m) model.PriceSale = sale;
			return model;
		}

		#endregion

		#region Merchandising lists

		/// <summary>
		/// Sorted by name in the database, then mapped with the list mapper in memory; no pricing
		/// is applied.
		/// </summary>
		public List<IProductModel> GetAllActiveAsListing() => Active().OrderBy(p => p.Name).ToList().Select(MapFromConcreteList).ToList();

		/// <summary>The products sold most (by quantity) in the last days.</summary>
		public List<IProductModel> GetBestSellingProducts(int count, int days, string currentAccountPricePointKey, string categorySeoUrl)
		{
			// The window starts the given number of days before now. DateTime.MaxValue as the end
			// leaves it open.
			var since = DateExtensions.GenDateTime.AddDays(-days);
			// Sums the quantity sold per product and orders the product IDs from most to least
			// sold; Listed then keeps this order.
			var ids = SoldSince(since, DateTime.MaxValue).GroupBy(i => i.ProductID.Value)
				.OrderByDescending(g => g.Sum(i => i.Quantity)).Select(g => g.Key).ToList();
			return Listed(ids, count, currentAccountPricePointKey, categorySeoUrl);
		}

		/// <summary>The products whose sales grew most: sold in the last days against the days before.</summary>
		public List<IProductModel> GetTrendingProducts(int count, int days, string currentAccountPricePointKey, string categorySeoUrl)
		{
			var now = DateExtensions.GenDateTime;
			// Each query is grouped and materialized separately, so the two periods are compared
			// in memory.
			var recent = SoldSince(now.AddDays(-days), DateTime.MaxValue).GroupBy(i => i.ProductID.Value).Select(g => new { g.Key, Sold = g.Sum(i => i.Quantity) }).ToList();
			// The earlier period has the same length, directly before the recent one. With days =
			// 7 it covers 14 to 7 days ago, and SoldSince's end is exclusive.
			var before = SoldSince(now.AddDays(-2 * days), now.AddDays(-days)).GroupBy(i => i.ProductID.Value).Select(g => new { g.Key, Sold = g.Sum(i => i.Quantity) }).ToList();
			// The rank is recent sales minus earlier sales. 10 sold now against 4 before scores 6;
			// 3 sold now and none before scores 3. Products not sold in the recent period are not
			// ranked at all.
			var ids = recent.OrderByDescending(r => r.Sold - (before.FirstOrDefault(b => b.Key == r.Key)?.Sold ?? 0m)).Select(r => r.Key).ToList();
			return Listed(ids, count, currentAccountPricePointKey, categorySeoUrl);
		}

		/// <summary>The products most often made favourites in the last days.</summary>
		public List<IProductModel> GetCustomersFavoriteProducts(int count, int days, string currentAccountPricePointKey, string categorySeoUrl)
		{
			var since = DateExtensions.GenDateTime.AddDays(-days);
			// Counts active favourites created in the window per product, most favourited first.
			var ids = EntityContext.Favorites.Where(f => f.Active && f.ProductID != null && f.CreatedDate >= since)
				.GroupBy(f => f.ProductID.Value).OrderByDescending(g => g.Count()).Select(g => g.Key).ToList();
			return Listed(ids, count, currentAccountPricePointKey, categorySeoUrl);
		}

		/// <summary>The products added in the last days, newest first.</summary>
		public List<IProductModel> GetLatestProducts(int count, int days, string currentAccountPricePointKey, string categorySeoUrl)
		{
			var since = DateExtensions.GenDateTime.AddDays(-days);
			// Already newest first, so Listed keeps that order.
			var ids = Active().Where(p => p.CreatedDate >= since).OrderByDescending(p => p.CreatedDate).Select(p => p.ID).ToList();
			return Listed(ids, count, currentAccountPricePointKey, categorySeoUrl);
		}

		/// <summary>
		/// Only active items with a product, on active orders, with the order's creation date in
		/// [from, to), are counted.
		/// </summary>
		private IQueryable<SalesOrderItem> SoldSince(DateTime from, DateTime to) => EntityContext.SalesOrderItems
			.Where(i => i.Active && i.ProductID != null && i.Master.Active && i.Master.CreatedDate >= from && i.Master.CreatedDate < to);

		/// <summary>The first count visible products of the ordered IDs (in the category, when given), priced.</summary>
		private List<IProductModel> Listed(List<int> orderedIDs, int count, string key, string categorySeoUrl)
		{
			// Removes IDs whose product is inactive or hidden. The order of the remaining IDs is
			// restored below.
			var query = Active().Where(p => p.IsVisible && orderedIDs.Contains(p.ID));
			// The category matches when the product is linked, through an active link, to the
			// category itself or to a direct child of it.
			if (!string.IsNullOrWhiteSpace(categorySeoUrl)) query = query.Where(p => p.ProductCategories.Any(pc => pc.Active && (pc.Category.SeoUrl == categorySeoUrl || pc.Category.Parent.SeoUrl == categorySeoUrl)));
			var products = query.ToList();
			// Walks the IDs in their ranked order, skips those filtered out, takes count and
			// prices each with quantity 1 and no variants. A ranked ID that is hidden therefore
			// does not use up a place in the count.
			return orderedIDs.Select(id => products.FirstOrDefault(p => p.ID == id)).Where(p => p != null).Take(count)
				.Select(p => MapProduct(p, new List<int>(), key, 1)).ToList();
		}

		#endregion

		#region Pricing

		private IQueryable<Product> Active() => EntityContext.Products.Where(p => p.Active);

		private IProductModel Priced(Product entity, List<int> variantIDs, string key, int quantity, int? userID)
		{
			// A missing entity gives null, which lets the Get overloads pass lookups straight
			// through.
			if (entity == null) return null;
			// A null variant list is replaced with an empty one before mapping.
			var model = MapProduct(entity, variantIDs ?? new List<int>(), key, quantity);
			// Without a user the flag is false and the favourites are not queried.
			model.InWishList = userID.HasValue && EntityContext.Favorites.Any(f => f.Active && f.UserID == userID && f.ProductID == entity.ID);
			return model;
		}

		private IProductModel MapProduct(Product entity, List<int> variantIDs, string key, int quantity)
		{
			// Only the exact, case-sensitive type name "Kit" chooses the kit mapper. Every other
			// product gets the mapper that sums the given variants.
			var product = entity.Type?.Name == "Kit"
				? BaseModelMapper.MapWithKitQuantitySumOld.Invoke(entity)
				: BaseModelMapper.MapWithVariantSumOld.Invoke(new ProductAndVariantIDs { Product = entity, VariantIDs = variantIDs });
			return AddUnitAndSalePriceToProductModel(product, quantity, key);
		}

		public IProductModel AddUnitAndSalePriceToProductModel(IProductModel product, int quantity, string accountPriceKey)
		{
			Contract.Requires<ArgumentNullException>(product != null, "Product is required");
			// Only null falls back to the default price point key; an empty string is passed on as
			// it is.
			var pricePointKey = accountPriceKey ?? PriceFactory.Settings.DefaultPricePointKey;
			var priceBase = PriceFactory.CalculatePrice(product, false, quantity, pricePointKey);
			var priceSale = PriceFactory.CalculatePrice(product, true, quantity, pricePointKey);
			// -1 from the price factory leaves the mapped price in place. Any other value, zero
			// included, replaces it.
			if (priceBase != -1m) product.PriceBase = priceBase;
			if (priceSale != -1m) product.PriceSale = priceSale;
			// Price points and the variations sum are cleared after pricing, so the returned model
			// carries neither.
			product.ProductPricePoints = null;
			product.VariationsSum = null;
			return product;
		}

		/// <summary>
		/// Same pricing as the model overload, but written to the catalogue item's unit and sale
		/// prices, and nothing is cleared.
		/// </summary>
		public ProductCatalogItem AddUnitAndSalePriceToProductModel(ProductCatalogItem product, int quantity, string accountPriceKey)
		{
			Contract.Requires<ArgumentNullException>(product != null, "Product is required");
			var pricePointKey = accountPriceKey ?? PriceFactory.Settings.DefaultPricePointKey;
			var priceBase = PriceFactory.CalculatePrice(product, false, quantity, pricePointKey);
			var priceSale = PriceFactory.CalculatePrice(product, true, quantity, pricePointKey);
			if (priceBase != -1m) product.unitPrice = priceBase;
			if (priceSale != -1m) product.salePrice = priceSale;
			return product;
		}

		#endregion

		#region Catalogue

		public IProductCatalogSearchResult SearchProductCatalog(ISearchProductCatalog request, string accountPricePointKey, int? currentUserID)
		{
			Contract.Requires<ArgumentNullException>(request != null);
			// All matches are loaded and priced before sorting, because the price sort and the
			// total count need them all.
			var items = CatalogItems(request, accountPricePointKey, null, true);
			var ascending = request.ascending ?? true;
			Func<ProductCatalogItem, object> order;
			// The order name is lower-cased, and a null or unknown name falls to the default sort.
			// "price" sorts by the sale price when there is one, else the unit price. "newest" and
			// "date" sort by ID. The default sorts by SortOrder, with no SortOrder placed as
			// int.MaxValue, so such items come last when ascending.
			switch (request.order?.ToLower())
			{
				case "price": order = i => Price(i); break;
				case "name": order = i => i.name; break;
				case "newest": case "date": order = i => i.id; break;
				default: order = i => i.SortOrder ?? int.MaxValue; break;
			}
			// The name breaks ties in ascending order, even when the main sort is descending.
			var sorted = (ascending ? items.OrderBy(order) : items.OrderByDescending(order)).ThenBy(i => i.name).ToList();
			// A negative or missing start index is treated as 0.
			var start = Math.Max(0, request.startRowIndex ?? 0);
			// A missing page size, or one of zero or less, returns every item from the start index
			// on.
			var page = sorted.Skip(start).Take(request.pageSize > 0 ? request.pageSize.Value : int.MaxValue).ToList();
			// The favourites are read once and then matched in memory, and only the items on the
			// returned page are flagged.
			if (currentUserID.HasValue)
			{
				var favorites = EntityContext.Favorites.Where(f => f.Active && f.UserID == currentUserID && f.ProductID != null).Select(f => f.ProductID.Value).ToList();
				page.ForEach(i => i.inWishList = favorites.Contains(i.id));
			}
			// The total count is taken before paging, so it covers every match.
			return new ProductCatalogSearchResult { products = page, totalRowCount = sorted.Count, startIndex = start };
		}

		public IProductCatalogSearchResult NewProductCatalogSearch(IProductCatalogSearchRequest request, string pricePointKey, int? userID)
		{
			Contract.Requires<ArgumentNullException>(request != null);
			// Price ranges and paging are read only from the concrete request type; any other
			// implementation gets neither.
			var concrete = request as ProductCatalogSearchRequest;
			// The subcategories form one category group, so a product in any one of them matches.
			return SearchProductCatalog(new SearchProductCatalogInner
			{
				seoURL = request.PrimaryCategorySeoUrl,
				searchTerm = request.SearchKeywords,
				categories = request.SubCategoriesAny != null && request.SubCategoriesAny.Any() ? new List<List<int>> { request.SubCategoriesAny } : null,
				attributes = request.FilterByAttributeValues,
				priceRanges = concrete?.SelectedPriceRanges,
				startRowIndex = concrete?.Paging?.StartIndex,
				pageSize = concrete?.Paging?.Size,
			}, pricePointKey, userID);
		}

		/// <summary>For each control, the number of products each of its searches finds.</summary>
		public IProductCatalogMetadata GetMetadata(Dictionary<string, SearchCatalogInnerIDDictionary> controls)
		{
			var result = new ProductCatalogMetadata();
			// A null dictionary gives an empty result.
			foreach (var control in controls ?? new Dictionary<string, SearchCatalogInnerIDDictionary>())
			{
				// Each inner search runs with no price point key and no skipped attribute, and its
				// price ranges apply. Its count is the number of products it would find.
				result.controls[control.Key] = control.Value.ToDictionary(s => s.Key, s => CatalogItems(s.Value, null, null, true).Count);
			}
			return result;
		}

		/// <summary>The values of the attribute among the products found (ignoring the filter on that attribute itself).</summary>
		public List<string> GetAttributeValues(ISearchProductCatalog request, string name) => CatalogQuery(request, name)
			.SelectMany(p => p.Attributes.Where(a => a.Active && a.AttributeValue.Attribute.Name == name).Select(a => a.AttributeValue.Value))
			.Distinct().OrderBy(v => v).ToList();

		/// <summary>
		/// A blank URL gives null without querying.
		/// </summary>
		public IProductCatalogItem GetProductCatalogItemBySEOURL(string seoUrl, string currentAccountPricePointKey) => string.IsNullOrWhiteSpace(seoUrl)
			? null
			: Active().FilterProductsBySEOURL(seoUrl, true).FirstOrDefault().ToProductCatalogItem(this, currentAccountPricePointKey);

		/// <summary>The lowest and highest price among the products found (ignoring the price ranges asked for).</summary>
		public IPriceRange GetPriceRange(ISearchProductCatalog request)
		{
			// Price ranges are skipped, so the range reflects every product matching the other
			// criteria.
			var prices = CatalogItems(request, null, null, false).Select(Price).ToList();
			// With no products found, both ends are null.
			return new PriceRange { min = prices.Any() ? prices.Min() : (decimal?)null, max = prices.Any() ? prices.Max() : (decimal?)null };
		}

		/// <summary>Words of product names and keywords (type "Product") and category names (type "Category") starting with the term.</summary>
		public List<string> GetKeyWords(string term, List<string> types)
		{
			// A blank term returns an empty list.
			if (string.IsNullOrWhiteSpace(term)) return new List<string>();
			term = term.Trim();
			// A null or empty type list searches both products and categories. Otherwise only the
			// exact names "Product" and "Category" select a source.
			var all = types == null || !types.Any();
			var texts = new List<string>();
			// At most 100 texts come from each source. A product contributes its name and its SEO
			// keywords joined into one text.
			if (all || types.Contains("Product")) texts.AddRange(Active().Where(p => p.IsVisible && (p.Name.Contains(term) || p.SeoKeywords.Contains(term))).Select(p => p.Name + " " + p.SeoKeywords).Take(100).ToList());
			if (all || types.Contains("Category")) texts.AddRange(EntityContext.Categories.Where(c => c.Active && c.Name.Contains(term)).Select(c => c.Name).Take(100).ToList());
			// Texts are split on spaces, commas and semicolons, and only words starting with the
			// term, ignoring case, are kept. Duplicates that differ only in case count once. For
			// the term "lamp" and the text "Desk Lamp lamp,lamps", the result is "Lamp" and
			// "lamps". At most 10 words are returned, in sorted order.
			return texts.SelectMany(t => t.Split(new[] { ' ', ',', ';' }, StringSplitOptions.RemoveEmptyEntries))
				.Where(w => w.StartsWith(term, StringComparison.OrdinalIgnoreCase))
				.Distinct(StringComparer.OrdinalIgnoreCase).OrderBy(w => w).Take(10).ToList();
		}

		/// <summary>
		/// The sale price when there is one, else the unit price. The price sort, the range filter
		/// and the price range all use it.
		/// </summary>
		private static decimal Price(ProductCatalogItem item) => item.salePrice ?? item.unitPrice;

		private List<ProductCatalogItem> CatalogItems(ISearchProductCatalog request, string key, string skipAttribute, bool byPrice)
		{
			// The query is run and each product is converted and priced in memory. The price
			// filter has to run here because the prices exist only after the conversion.
			var items = CatalogQuery(request, skipAttribute).ToList().Select(p => p.ToProductCatalogItem(this, key)).ToList();
			var ranges = request.priceRanges;
			// Without byPrice, or with no ranges, every item is returned. Otherwise an item is
			// kept when it falls in any one range. Each end of a range is inclusive and may be
			// open: with [0–10] and [50–open], a price of 55 is kept and 20 is not.
			return !byPrice || ranges == null || !ranges.Any()
				? items
				: items.Where(i => ranges.Any(r => (r.min == null || Price(i) >= r.min) && (r.max == null || Price(i) <= r.max))).ToList();
		}

		/// <summary>Visible products matching the term, the category (or its subcategories), every category group (any of each) and every attribute (any of its values).</summary>
		private IQueryable<Product> CatalogQuery(ISearchProductCatalog request, string skipAttribute)
		{
			var query = Active().Where(p => p.IsVisible);
			// A null request returns every visible active product.
			if (request == null) return query;
			if (!string.IsNullOrWhiteSpace(request.searchTerm))
			{
				var term = request.searchTerm.Trim();
				query = query.Where(p => p.Name.Contains(term) || p.CustomKey.Contains(term) || p.ShortDescription.Contains(term) || p.SeoKeywords.Contains(term));
			}
			if (!string.IsNullOrWhiteSpace(request.seoURL))
			{
				var seoUrl = request.seoURL.Trim();
				// The trimmed URL matches a category linked through an active link, or that
				// category's direct parent.
				query = query.Where(p => p.ProductCategories.Any(pc => pc.Active && (pc.Category.SeoUrl == seoUrl || pc.Category.Parent.SeoUrl == seoUrl)));
			}
			// Groups combine with AND and the IDs within a group with OR. Null or empty groups are
			// ignored.
			foreach (var group in (request.categories ?? new List<List<int>>()).Where(g => g != null && g.Any()))
			{
				// The foreach variable is a fresh one on each pass, so each Where keeps its own
				// group.
				query = query.Where(p => p.ProductCategories.Any(pc => pc.Active && group.Contains(pc.CategoryID)));
			}
			// The skipped attribute is left out so its own values can be listed. Attributes with
			// no values are ignored.
			foreach (var attribute in (request.attributes ?? new Dictionary<string, List<string>>()).Where(a => a.Key != skipAttribute && a.Value != null && a.Value.Any()))
			{
				// The key and the values are copied to locals so the query expression refers to
				// them and not to the pair.
				var name = attribute.Key;
				var values = attribute.Value;
				// Each attribute must match, and within an attribute any of its listed values will
				// do.
				query = query.Where(p => p.Attributes.Any(a => a.Active && a.AttributeValue.Attribute.Name == name && values.Contains(a.AttributeValue.Value)));
			}
			return query;
		}

		#endregion

		#region Reviews

		public bool CreateProductReview(IProductReviewModel request)
		{
			// Both the request and its review are required.
			Contract.Requires<ArgumentNullException>(request?.Review != null);
			var timestamp = DateExtensions.GenDateTime;
			var review = request.Review;
			// The product review and its review get the same timestamp. A missing type falls back
			// to the first review type the database returns, or 0 when there is none, and a
			// missing submitter becomes 0.
			EntityContext.ProductReviews.Add(new ProductReview
			{
				ReviewedProductID = request.ReviewedProductID,
				Active = true,
				CreatedDate = timestamp,
				Review = new Review
				{
					Name = review.Name,
					Description = review.Description,
					TypeID = review.TypeID ?? EntityContext.ReviewTypes.Select(t => t.ID).FirstOrDefault(),
					SubmittedByUserID = review.SubmittedByUserID ?? 0,
					Rating = review.Rating,
					Active = true,
					CreatedDate = timestamp,
				},
			});
			// The save's result is returned as the method's result.
			return SavePrimaryUnitOfWork(true);
		}

		public IProductReviewInformationModel GetProductReviewInformation(int productID, int? reviewTypeID)
		{
			// The review is included so the rating and mapping do not need further queries. A null
			// type ID means every review type; the newest reviews come first.
			var reviews = EntityContext.ProductReviews.Include(r => r.Review)
				.Where(r => r.Active && r.ReviewedProductID == productID && r.Review.Active && (reviewTypeID == null || r.Review.TypeID == reviewTypeID))
				.OrderByDescending(r => r.CreatedDate).ToList();
			// The count includes reviews without a rating, but the average uses only rated ones.
			// Ratings 4 and 5 plus one unrated review give a count of 3 and a value of 4.5; with
			// no ratings the value is null.
			var ratings = reviews.Where(r => r.Review.Rating.HasValue).Select(r => (decimal)r.Review.Rating.Value).ToList();
			return new ProductReviewInformationModel
			{
				ProductID = productID,
				ReviewTypeID = reviewTypeID,
				Count = reviews.Count,
				Value = ratings.Any() ? ratings.Average() : (decimal?)null,
				Reviews = reviews.Select(r => (ProductReviewModel)r.MapProductReviewModelFromEntityFull()).ToList(),
			};
		}

		#endregion

		#region Import check and export

		/// <summary>
		/// 31 sets all five criterion bits. ImportQuery still skips any criterion left blank, so
		/// this searches with every criterion given. The paging sets both totals.
		/// </summary>
		public List<IImportSearchResultModel> ImportSearch(IGetImportValidatorResultsSearchModel request, out int totalPages, out int totalCount) => ImportQuery(request, 31)
			.OrderBy(p => p.ID)
			.FilterByPaging(request.Paging, out totalPages, out totalCount)
			.Select(p => new ImportSearchResultModel { ProductID = p.ID, ProductKey = p.CustomKey, ProductName = p.Name })
			.ToList<IImportSearchResultModel>();

		/// <summary>
		/// Tries every combination of the given criteria, from all of them down to single ones, and
		/// answers with the first that finds products; with no criteria, all products only when told to go on anyway.
		/// </summary>
		public List<IImportSearchResultModel> ImportSearchEveryPossibleCombo(IGetImportValidatorResultsSearchModel request, out int totalPages, out int totalCount, bool overrideAndDoAnyway = false)
		{
			// Builds a bit mask of the criteria that are filled in.
			var given = ImportCriteria(request);
			// Keeps every non-empty subset of the given bits and puts those with the most criteria
			// first; equal sizes keep ascending order. With key and name given (mask 3), the order
			// is 3, 1, 2.
			var combos = Enumerable.Range(1, 31).Where(c => (c & given) == c).OrderByDescending(Bits).ToList();
			// With no criteria, mask 0 adds no filter and so searches all active products, but
			// only when overriding.
			if (!combos.Any() && overrideAndDoAnyway) combos.Add(0);
			foreach (var combo in combos)
			{
				var query = ImportQuery(request, combo).OrderBy(p => p.ID);
				// Checks that a combination finds anything before it is paged, so the first
				// combination with results decides the answer.
				if (!query.Any()) continue;
				return query.FilterByPaging(request.Paging, out totalPages, out totalCount)
					.Select(p => new ImportSearchResultModel { ProductID = p.ID, ProductKey = p.CustomKey, ProductName = p.Name })
					.ToList<IImportSearchResultModel>();
			}
			// When nothing matches, or no criteria were given without override, both totals are
			// set to zero and the list is empty.
			totalPages = 0;
			totalCount = 0;
			return new List<IImportSearchResultModel>();
		}

		/// <summary>
		/// Counts how many of the five low bits are set, that is, how many criteria a combination
		/// uses.
		/// </summary>
		private static int Bits(int combo) => Enumerable.Range(0, 5).Count(b => (combo & (1 << b)) != 0);

		/// <summary>
		/// Bits: 1 key, 2 name, 4 model, 8 manufacturer category, 16 heater category; only
		/// non-blank or present criteria set their bit.
		/// </summary>
		private static int ImportCriteria(IGetImportValidatorResultsSearchModel r) =>
			(string.IsNullOrWhiteSpace(r.ProductKey) ? 0 : 1) | (string.IsNullOrWhiteSpace(r.ProductName) ? 0 : 2) | (string.IsNullOrWhiteSpace(r.ModelName) ? 0 : 4)
			| (r.ManufacturerCategoryID.HasValue ? 8 : 0) | (r.HeaterCategoryID.HasValue ? 16 : 0);

		/// <summary>Active products matching the criteria of the combination (bits: key, name, model, manufacturer, heater).</summary>
		private IQueryable<Product> ImportQuery(IGetImportValidatorResultsSearchModel r, int combo)
		{
			var query = Active();
			// The key must match exactly, while the name filter that follows matches any product
			// whose name contains the given text.
			if ((combo & 1) != 0 && !string.IsNullOrWhiteSpace(r.ProductKey)) query = query.Where(p => p.CustomKey == r.ProductKey);
			if ((combo & 2) != 0 && !string.IsNullOrWhiteSpace(r.ProductName)) query = query.Where(p => p.Name.Contains(r.ProductName));
			// The model name matches a category name, or its direct parent's name, through an
			// active link.
			if ((combo & 4) != 0 && !string.IsNullOrWhiteSpace(r.ModelName)) query = query.Where(p => p.ProductCategories.Any(pc => pc.Active && (pc.Category.Name == r.ModelName || pc.Category.Parent.Name == r.ModelName)));
			// The category ID matches the linked category itself or its parent, so products in
			// direct subcategories are found as well.
			if ((combo & 8) != 0 && r.ManufacturerCategoryID.HasValue) query = query.Where(p => p.ProductCategories.Any(pc => pc.Active && (pc.CategoryID == r.ManufacturerCategoryID || pc.Category.ParentID == r.ManufacturerCategoryID)));
			if ((combo & 16) != 0 && r.HeaterCategoryID.HasValue) query = query.Where(p => p.ProductCategories.Any(pc => pc.Active && (pc.CategoryID == r.HeaterCategoryID || pc.Category.ParentID == r.HeaterCategoryID)));
			return query;
		}

		/// <summary>All products as one "Products" table, with the primary image's file name when asked for.</summary>
		public DataSet ExportToExcel(bool includeImages)
		{
			// Columns added by name alone have the default type, string.
			var table = new DataTable("Products");
			foreach (var column in new[] { "ID", "CustomKey", "Name", "Description", "ShortDescription", "Type", "SeoUrl", "PriceBase", "PriceSale", "PriceMsrp", "StockQuantity", "UnitOfMeasure", "Weight", "IsVisible", "Active" })
				table.Columns.Add(column);
			// The image column exists only when asked for.
			if (includeImages) table.Columns.Add("Image");
			// Inactive products are exported as well, with the Active column showing their state.
			// The type is included because its name is written into each row.
			foreach (var p in EntityContext.Products.Include(p => p.Type).OrderBy(p => p.ID).ToList())
			{
				// Values are given in the same order as the columns were added.
				var row = table.Rows.Add(p.ID, p.CustomKey, p.Name, p.Description, p.ShortDescription, p.Type?.Name, p.SeoUrl, p.PriceBase, p.PriceSale, p.PriceMsrp, p.StockQuantity, p.UnitOfMeasure, p.Weight, p.IsVisible, p.Active);
				if (includeImages)
					row["Image"] = p.ProductImages.Where(i => i.Active).OrderByDescending(i => i.IsPrimary).Select(i => i.Library?.Image?.FullFile?.FileName).FirstOrDefault();
			}
			var set = new DataSet("ProductExport");
			set.Tables.Add(table);
			return set;
		}

		#endregion
	}
}
