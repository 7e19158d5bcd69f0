/*
 * Runs the catalogue, inventory, review, recall, manufacturer and vendor services end to end,
 * in-process, against the shared test database. Each test calls services through ApiHost and
 * checks what a later call reads back. Every key, name and SEO URL ends in the instance's Tag, so
 * a test's name and key filters pick out its own rows rather than rows from other tests or earlier
 * runs. NewProduct, NewSections, Stock and Setting build the common fixtures, while a few rows (a
 * pump model's categories, a user, a ship carrier) are inserted directly through MileTroEntities.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MileTro.DataModel;
using MileTro.Framework.Attributes;
using MileTro.Framework.Categories;
using MileTro.Framework.Inventory;
using MileTro.Framework.Manufacturers;
using MileTro.Framework.Products;
using MileTro.Framework.Reviews;
using MileTro.Framework.Vendors;
using MileTro.Interfaces.Workflow;
using MileTro.Models;
using ServiceStack;
using Xunit;

namespace MileTro.Tests.Api
{
	public class CatalogueApiTests
	{
		/// <summary>
		/// Eight hex digits of a new GUID. xUnit creates a fresh instance of the class for each
		/// test, so each test gets its own Tag.
		/// </summary>
		readonly string Tag = Guid.NewGuid().ToString("N").Substring(0, 8);
		/// <summary>
		/// Read anew on each access, so each CreatedDate set directly on an entity takes the time
		/// of that statement.
		/// </summary>
		static DateTime Now => DateTime.Now;
		/// <summary>
		/// Resolves a service with no session, as an anonymous caller would. The first call through
		/// ApiHost starts the shared host.
		/// </summary>
		static T S<T>() where T : ServiceStack.Service, new() => ApiHost.Service<T>();

		/// <summary>
		/// Creates a visible, active product keyed key + Tag, with the SEO URL "g3-" plus the
		/// lower-cased key. Parts are grouped by ID, so a repeated part becomes one association
		/// with a count: parts (a, a, b) give a with Quantity 2 and b with Quantity 1.
		/// </summary>
		ProductModel NewProduct(string key, decimal price, int? typeID = null, params ProductModel[] parts) => S<ProductService>().Any(new CreateProduct
			{ CustomKey = key + Tag, Name = "G3 " + key + Tag, SeoUrl = "g3-" + key.ToLower() + Tag, PriceBase = price, TypeID = typeID, IsVisible = true, Active = true,
				ProductAssociations = parts.GroupBy(p => p.ID.Value).Select(g => new ProductAssociationModel { AssociatedProductID = g.Key, Quantity = g.Count(), Active = true }).ToList() });

		/// <summary>
		/// The location is keyed "L" + name + Tag, which LocationSectionsStockAndInventoryMovements
		/// later looks up as "LI" + Tag.
		/// </summary>
		int[] NewSections(string name) // a location with two sections
		{
			var location = S<InventoryLocationService>().Any(new CreateInventoryLocation { CustomKey = "L" + name + Tag, Name = "G3 Store " + name + Tag, Active = true,
				Sections = new[] { "Shelf ", "Bin " }.Select(s => new InventoryLocationSectionModel { Name = s + name, Active = true }).ToList() });
			// Section IDs are returned in ascending order, so callers take index 0 as the lower
			// ID.
			return location.Sections.OrderBy(s => s.ID).Select(s => s.ID.Value).ToArray();
		}

		/// <summary>
		/// Adds one stock row for the product on the section with nothing broken. The kit test
		/// reads Quantity and QuantityBroken back from this row.
		/// </summary>
		void Stock(ProductModel product, int section, decimal quantity) => S<ProductInventoryLocationSectionService>().Any(
			new CreateProductInventoryLocationSection { ProductID = product.ID.Value, InventoryLocationSectionID = section, Quantity = quantity, QuantityBroken = 0, Active = true });

		static void Setting(string key, string value) // the test's config has no appSettings, and they are read-only once loaded
		{
			// AppSettings is process-wide, so a value written here stays for every later test in
			// the run that reads the same key.
			var settings = System.Configuration.ConfigurationManager.AppSettings;
			// NameObjectCollectionBase keeps its read-only flag in a non-public IsReadOnly
			// property. Setting it false lets the indexer below add or overwrite a key instead of
			// throwing.
			typeof(System.Collections.Specialized.NameObjectCollectionBase).GetProperty("IsReadOnly", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(settings, false);
			settings[key] = value;
		}

		[Fact]
		public void AttributeCreatedFoundUpdatedDeactivatedAndReactivated()
		{
			var service = S<AttributeService>();
			// The key lookup right after creation must return the new row's ID.
			var created = service.Any(new CreateAttribute { CustomKey = "A" + Tag, Name = "Hue" + Tag, TypeID = 4, IsFilter = true, Active = true });
			Assert.Equal(created.ID, service.Any(new CheckAttributeExistsByKey { Key = "A" + Tag }));
			// The update re-sends the unchanged key with a new name, and GetAttribute must then
			// return that name.
			service.Any(new UpdateAttribute { ID = created.ID, CustomKey = created.CustomKey, Name = "Tint" + Tag, TypeID = 4, Active = true });
			Assert.Equal("Tint" + Tag, service.Any(new GetAttribute { ID = created.ID.Value }).Name);
			// Deactivating by key hides the attribute from the name search, and reactivating by ID
			// brings it back in the listing, so both paths reach the same row.
			Assert.True(service.Any(new DeactivateAttributeByKey { Key = "A" + Tag }));
			Assert.Empty(service.Any(new GetAttributes { Name = "Tint" + Tag }).Results);
			Assert.True(service.Any(new ReactivateAttribute { ID = created.ID.Value }));
			Assert.Single(service.Any(new GetAttributesAsListing { Name = "Tint" + Tag }).Results);
		}

		[Fact]
		public void CategoryTreeThreeLevelsAndCsvExport()
		{
			var service = S<CategoryService>();
			// Each call creates a visible, menu-included category of type 1 under the given
			// parent, or at the top when the parent is null.
			Func<string, int?, CategoryModel> create = (name, parent) => service.Any(new CreateCategory { CustomKey = name + Tag, Name = name + Tag, SeoUrl = name + Tag, TypeID = 1, ParentID = parent, IsVisible = true, IncludeInMenu = true, Active = true });
			var top = create("Pumps", null);
			// Three levels: Pumps at the top, Insulin under it, Tubing under Insulin.
			var mid = create("Insulin", top.ID);
			var low = create("Tubing", mid.ID);
			// From the top, the three-level read holds exactly one chain, so Single at each level
			// reaches Tubing.
			Assert.Equal(low.ID, service.Any(new GetCategoriesThreeLevels { ID = top.ID }).Single().Children.Single().Children.Single().ID);
			// A tree request by ParentID lists only direct children, which here is Insulin and not
			// Tubing.
			Assert.Equal(mid.ID, service.Post(new GetCategoryTree { ParentID = top.ID }).Single().ID);
			Assert.Contains(S<CategoryService>().Post(new GetCategoryTree { TypeID = 1 }), c => c.ID == top.ID && c.HasChildren == true);
			// The name filter given Tag alone matches all three, since each name ends in Tag. The
			// Hue category is created after this count so it is not included.
			Assert.Equal(3, service.Any(new GetCategories { Name = Tag }).TotalCount);
			var hue = service.Any(new CreateCategory { CustomKey = "Hue" + Tag, Name = "Hue" + Tag, TypeID = 1, Active = true, Attributes = new List<AttributeModel> { new AttributeModel { Name = "Hue" + Tag, Value = "Red" } } });
			// An attribute given only by name and value on create is read back by category ID.
			Assert.Equal("Red", service.Any(new GetCategoryAttribute { CategoryID = hue.ID }).Single().Value);
			// The export returns an HttpResult whose stream holds CSV with the category name in
			// double quotes.
			var csv = (ServiceStack.HttpResult)service.Any(new ExportCategory { ID = mid.ID.Value });
			Assert.Contains("\"Insulin" + Tag + "\"", new StreamReader(csv.ResponseStream).ReadToEnd());
			// Deleting the top category by key also removes its descendants: both child keys then
			// resolve to null.
			Assert.True(service.Any(new DeleteCategoryByKey { Key = "Pumps" + Tag }));
			Assert.Equal(new int?[] { null, null }, new[] { "Insulin", "Tubing" }.Select(k => service.Any(new CheckCategoryExistsByKey { Key = k + Tag })));
		}

		[Fact]
		public void ExplodedViewImagesListedAndAreasSavedToTheModel()
		{
			// A temp folder with two empty PNG files is set as both the image and the source
			// folder that the category service reads.
			var folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "g3" + Tag)).FullName;
			var image = "dgm" + Tag + "-3.png";
			foreach (var name in new[] { image, "a.png" }) System.IO.File.WriteAllText(Path.Combine(folder, name), "");
			var part = NewProduct("PART", 3m);
			Setting("ExplodedViewImage", folder);
			Setting("ExplodedViewSource", folder);
			using (var db = new MileTroEntities()) // a pump model whose page category carries the diagram and its part
			{
				// The Model category type is reused if one exists, or else inserted with the model
				// category.
				var type = db.CategoryTypes.FirstOrDefault(t => t.Name == "Model") ?? new CategoryType { Name = "Model", CustomKey = "Model", Active = true, CreatedDate = Now };
				var model = db.Categories.Add(new Category { Name = "Model" + Tag, SeoUrl = "model" + Tag, Type = type, IsVisible = true, Active = true, CreatedDate = Now });
				var page = db.Categories.Add(new Category { Name = "Page" + Tag, Parent = model, Type = type, IsVisible = true, Active = true, CreatedDate = Now });
				var document = new AttributeValue { Value = "DGM " + Tag, Attribute = new GeneralAttribute { Name = "Document", TypeID = 5, Active = true, CreatedDate = Now }, Active = true, CreatedDate = Now };
				page.Attributes.Add(new CategoryAttribute { AttributeValue = document, Active = true, CreatedDate = Now });
				// The part sits on the page category with SortOrder 7. The diagram lists that as
				// callout "7", whose PageNumber must be the part's custom key.
				page.ProductCategories.Add(new ProductCategory { ProductID = part.ID.Value, SortOrder = 7, Active = true, CreatedDate = Now });
				db.SaveChanges();
			}
			var service = S<CategoryService>();
			// File names come back sorted, with "a.png" before the "dgm" name.
			Assert.Equal(new[] { "a.png", image }, service.Any(new GetExplodedImages()));
			var file = service.Any(new GetCategoryFile { ImageFileName = image });
			Assert.Equal("PART" + Tag, file.Callouts.Single(c => c.Callout == "7").PageNumber);
			Assert.Empty(file.Areas);
			// Saving runs as three calls in order: SaveCategoryFile names the image,
			// SaveCategoryArea adds a rectangle from (10,20) to (30,40), and EndSaveCategoryFile
			// closes the save and reports one area.
			service.Any(new SaveCategoryFile { Image = image });
			service.Any(new SaveCategoryArea { Name = "a1", Callout = "7", Type = "rect", Title = "Part", Coordinates = new List<List<int>> { new List<int> { 10, 20 }, new List<int> { 30, 40 } } });
			Assert.Equal(1, service.Any(new EndSaveCategoryFile()).TotalAreas);
			// A fresh service reads the stored area back, and its callout is stored with a "-C7-"
			// prefix for callout 7.
			Assert.StartsWith("-C7-", S<CategoryService>().Any(new GetCategoryFile { ImageFileName = image }).Areas.Single().Callout);
		}

		[Fact]
		public void ProductCreatedLookedUpListedAndExported()
		{
			var product = NewProduct("PUMP", 120m);
			var service = S<ProductService>();
			Assert.Equal(120m, service.Any(new GetProductByKey { Key = "PUMP" + Tag }).PriceBase);
			// The SEO URL is "g3-pump" + Tag because NewProduct lower-cases the key.
			Assert.Equal(product.ID, service.Any(new GetProductByURL { SEOURL = "g3-pump" + Tag }).ID);
			Assert.Equal(product.ID, service.Any(new GetProductFull { ID = product.ID.Value }).ID);
			// The UDI passed is the product's custom key, since no other UDI was set on this
			// product.
			Assert.Equal(product.ID, service.Any(new GetProductByUDI { UDI = "PUMP" + Tag }).ID);
			// An unknown ID of -1 still returns an object rather than null.
			Assert.NotNull(service.Any(new GetProductOrUnknown { ID = -1 }));
			// Count 1000 and Days 1 cover everything created in the last day, so the new product
			// is listed.
			Assert.Contains(service.Any(new GetLatestProducts { Count = 1000, Days = 1 }), p => p.ID == product.ID);
			Assert.Equal("New" + Tag, service.Any(new UpdateProduct { ID = product.ID, CustomKey = product.CustomKey, Name = "New" + Tag, SeoUrl = product.SeoUrl, PriceBase = 120m, IsVisible = true, Active = true }).Name);
			Assert.Equal(product.ID, service.Any(new GetProducts { Name = "New" + Tag }).Results.Single().ID);
			// A type key or weight that no product has empties the results even though the name
			// filter matches.
			Assert.Empty(service.Any(new GetProducts { Name = "New" + Tag, TypeKey = "none" }).Results);
			Assert.Empty(service.Any(new GetProducts { Name = "New" + Tag, Weight = -1m }).Results);
			// The import validator returns a row for a key match even when the name does not
			// match.
			Assert.Equal("PUMP" + Tag, service.Any(new GetImportValidatorResults { ProductKey = "PUMP" + Tag, ProductName = "no match" }).Results.Single().ProductKey);
			// The Excel export writes into the documents folder set here and returns a URL under
			// /images/Product/Documents/. Replacing that prefix with the temp path gives the file,
			// which must not be empty.
			Setting("SystemValues.Files.Product.Documents", Path.GetTempPath());
			var url = service.Any(new GetProductsAsExcelDoc()).DownloadUrl;
			Assert.True(new FileInfo(Path.GetTempPath() + url.Replace("/images/Product/Documents/", "")).Length > 0);
		}

		[Fact]
		public void ProductSavedWithItsCategoriesAndAttributes()
		{
			var category = S<CategoryService>().Any(new CreateCategory { CustomKey = "Strips" + Tag, Name = "Strips" + Tag, TypeID = 1, IsVisible = true, Active = true, Images = new List<FileModel> { new FileModel { FileName = "c.jpg" } } }); // a library row no product image has
			var service = S<ProductService>();
			// The product is created with one category link and one attribute, which GetProducts
			// by category and GetProductsAttributes by name read back.
			var product = service.Any(new CreateProduct { CustomKey = "STR" + Tag, Name = "G3 STR" + Tag, SeoUrl = "g3-str" + Tag, PriceBase = 9m, IsVisible = true, Active = true,
				ProductCategories = new List<ProductCategoryModel> { new ProductCategoryModel { CategoryID = category.ID.Value } }, Attributes = new List<AttributeModel> { new AttributeModel { Name = "Count" + Tag, Value = "50" } } });
			Assert.Equal(product.ID, service.Any(new GetProducts { CategoryID = category.ID }).Results.Single().ID);
			Assert.Equal("50", service.Any(new GetProductsAttributes { Name = "Count" + Tag }).Single().Value);
			// The update adds one image, one vendor product and one price point, each given only
			// by file name, or by key and name.
			var full = service.Any(new UpdateProduct { ID = product.ID, CustomKey = "STR" + Tag, Name = "G3 STR" + Tag, PriceBase = 9m, IsVisible = true, Active = true, ProductImages = new List<FileModel> { new FileModel { FileName = "str.jpg" } },
				VendorProducts = new List<VendorProductModel> { new VendorProductModel { VendorKey = "V" + Tag, VendorName = "V" + Tag } }, ProductPricePoints = new List<ProductPricePointModel> { new ProductPricePointModel { PricePointKey = "PP" + Tag, PricePointName = "PP" + Tag, Price = 8m } } });
			// Gathers the saved children's values, their row IDs and the category count, so that
			// two reads can be compared row for row.
			Func<ProductModel, object[]> rows = p => new object[] { p.ProductImages.Single().FileName, p.VendorProducts.Single().VendorKey, p.ProductPricePoints.Single().Price, p.ProductImages[0].ID, p.VendorProducts[0].ID, p.ProductPricePoints[0].ID, p.ProductCategories.Count };
			Assert.Equal(new object[] { "str.jpg", "V" + Tag, 8m }, rows(full).Take(3));
			service.Any(service.Any(new GetProductFull { ID = product.ID.Value }).ConvertTo<UpdateProduct>()); // posted back as fetched
			// Posting the fetched model back must keep every child row's ID and the category link
			// count, so re-saving adds no duplicate rows.
			Assert.Equal(rows(full), rows(service.Any(new GetProductFull { ID = product.ID.Value })));
		}

		[Fact]
		public void CatalogueSearchFiltersByPriceAndFindsBySeoUrl()
		{
			NewProduct("MTR", 20m);
			NewProduct("STRIP", 35m);
			var service = S<ProductCatalogService>();
			// Both product names contain Tag, so the search by Tag counts exactly two.
			Assert.Equal(2, service.Any(new SearchProductCatalog { searchTerm = Tag }).totalRowCount);
			var range = service.Any(new GetPriceRange { searchTerm = Tag });
			// Min and max come from the two base prices, 20 and 35.
			Assert.Equal(new decimal?[] { 20m, 35m }, new[] { range.min, range.max });
			// A range with only a minimum of 30 keeps the 35 strip and drops the 20 meter.
			Assert.Equal("STRIP" + Tag, service.Any(new SearchProductCatalog { searchTerm = Tag, priceRanges = new List<PriceRange> { new PriceRange { min = 30m } } }).products.Single().customKey);
			Assert.Equal("MTR" + Tag, service.Any(new GetProductBySeoUrl { seoUrl = "g3-mtr" + Tag }).customKey);
			// No product here has a Color attribute, so the value list is empty.
			Assert.Empty(service.Any(new GetAttributeValues { searchTerm = Tag, name = "Color" }));
			// Metadata takes named controls, each mapping an integer to an inner search, and
			// answers a count per entry: control "c", entry 1 gives the two tagged products.
			var controls = new Dictionary<string, SearchCatalogInnerIDDictionary> { { "c", new SearchCatalogInnerIDDictionary { { 1, new SearchProductCatalogInner { searchTerm = Tag } } } } };
			Assert.Equal(2, service.Any(new GetMetadata { controls = controls }).controls["c"][1]);
			S<ProductService>().Any(new CreateProduct { CustomKey = "STK" + Tag, Name = "G3 STK" + Tag, SeoUrl = "g3-stk" + Tag, PriceBase = 1m, StockQuantity = 5, IsVisible = true, Active = true });
			Assert.Equal(5, service.Any(new GetProductBySeoUrl { seoUrl = "g3-stk" + Tag }).stockQuantity); // no stock sections: the product's own stock
		}

		[Fact]
		public void KitBillOfMaterialsAssembledBrokenApartAndReassembled()
		{
			var a = NewProduct("NEEDLE", 5m);
			var b = NewProduct("SWAB", 7m);
			var kit = NewProduct("KIT", 50m, 1, a, a, b); // two needles, one swab
			// Reads the kit's association row IDs in order, to compare them before and after a
			// save.
			Func<IEnumerable<int?>> links = () => S<ProductService>().Any(new GetProductFull { ID = kit.ID.Value }).ProductAssociations.Select(x => x.ID).OrderBy(i => i);
			var parts = links().ToList();
			// The update sends the same parts again without association IDs: a with Quantity 2 and
			// b with Quantity 1.
			S<ProductService>().Any(new UpdateProduct { ID = kit.ID, CustomKey = "KIT" + Tag, Name = kit.Name, SeoUrl = kit.SeoUrl, PriceBase = 50m, TypeID = 1, IsVisible = true, Active = true,
				ProductAssociations = new List<ProductAssociationModel> { new ProductAssociationModel { AssociatedProductID = a.ID.Value, Quantity = 2, Active = true }, new ProductAssociationModel { AssociatedProductID = b.ID.Value, Quantity = 1, Active = true } } });
			Assert.Equal(parts, links()); // saved again with the same parts by ID: the same rows
			// One section holds the kit at 0, needles at 10 and swabs at 5.
			var section = NewSections("K")[0];
			Stock(kit, section, 0);
			Stock(a, section, 10);
			Stock(b, section, 5);
			var service = S<ProductKitService>();
			// Reads a product's single stock row as [Quantity, QuantityBroken].
			Func<ProductModel, decimal?[]> stock = p => { var s = S<ProductInventoryLocationSectionService>().Any(new GetProductInventoryLocationSections { ProductID = p.ID }).Single(); return new[] { s.Quantity, s.QuantityBroken }; };
			Assert.Equal(new[] { a.ID, b.ID }, service.Any(new KitComponentBOMDownByKey { Key = "KIT" + Tag }).Select(p => p.ID).OrderBy(i => i));
			// Assembling two kits takes two needles and one swab each, leaving the kit at 2 with 0
			// broken and needles at 10 - 4 = 6.
			Assert.True(service.Any(new AssembleKitInventoryByID { ID = kit.ID.Value, Quantity = 2, LocationSectionID = section }));
			Assert.Equal(new decimal?[] { 2, 0, 6 }, stock(kit).Append(stock(a)[0]));
			// Four more kits would need 8 needles but only 6 remain, so the call returns false and
			// the later counts show nothing was taken.
			Assert.False(service.Any(new AssembleKitInventoryByID { ID = kit.ID.Value, Quantity = 4, LocationSectionID = section })); // too few parts
			// Breaking one kit apart leaves the kit at Quantity 1 with 1 broken and returns its
			// two needles: 6 + 2 = 8.
			Assert.True(service.Any(new BreakKitInventoryApartByKey { Key = "KIT" + Tag, Quantity = 1, LocationSectionID = section }));
			Assert.Equal(new decimal?[] { 1, 1, 8 }, stock(kit).Append(stock(a)[0]));
			// Reassembling the broken kit restores the kit to 2 with 0 broken and takes one swab,
			// so swabs go 5 - 2 + 1 - 1 = 3.
			Assert.True(service.Any(new ReassembleKitInventoryByID { ID = kit.ID.Value, Quantity = 1, LocationSectionID = section }));
			Assert.Equal(new decimal?[] { 2, 0, 3 }, stock(kit).Append(stock(b)[0]));
		}

		[Fact]
		public void ReviewWrittenBySignedInUserAndSummarised()
		{
			var product = NewProduct("RATED", 10m);
			var type = S<ReviewTypeService>().Any(new CreateReviewType { CustomKey = "RT" + Tag, Name = "Product" + Tag, Active = true });
			// A user and contact are inserted directly, and the user's ID is later checked as the
			// reviews' SubmittedByUserID.
			int userID;
			using (var db = new MileTroEntities())
			{
				var contact = new Contact { FirstName = "Ann", LastName = "Lee", Email1 = "ann@localhost", TypeID = 1, Active = true, CreatedDate = Now };
				var user = db.Users.Add(new User { CustomKey = "u" + Tag, UserName = "u" + Tag, TypeID = 1, StatusID = 1, Contact = contact, Active = true, CreatedDate = Now });
				db.SaveChanges();
				userID = user.ID;
			}
			var service = S<ProductReviewService>();
			service.SessionBag["UserName"] = "u" + Tag; // the signed-in user
			// Two reviews, rated 4 and 2, are written as the user named in the session bag.
			foreach (var rating in new[] { 4, 2 }) Assert.True(service.Any(new CreateProductReview { ReviewedProductID = product.ID.Value, Review = new ReviewModel { Name = "Works", Description = "Accurate", TypeID = type.ID, Rating = rating } }));
			var summary = service.Any(new GetProductReview { ProductID = product.ID.Value });
			// The summary Value is the average, (4 + 2) / 2 = 3, and the ratings sum to 6.
			Assert.Equal(new object[] { 3m, userID, 6 }, new object[] { summary.Value, summary.Reviews[0].Review.SubmittedByUserID, summary.Reviews.Sum(r => r.Review.Rating) });
			// A review type ID with no reviews gives a count of zero.
			Assert.Equal(0, service.Any(new GetProductReview { ProductID = product.ID.Value, ReviewTypeID = type.ID + 1000 }).Count);
		}

		[Fact]
		public void RecallNoticeCreatedUpdatedListedAndDeactivated()
		{
			var service = S<RecallService>();
			var products = new[] { NewProduct("LOT1", 5m), NewProduct("LOT2", 5m) };
			// Two products at quantity 10 each are attached on create.
			var notice = service.Any(new CreateRecallNotice { CustomKey = "R" + Tag, Name = "Lot " + Tag, Reason = "Reads high", Status = "Open", InitiationDate = DateTime.Today, Active = true,
				RecallNoticeProducts = products.Select(p => new RecallNoticeProductModel { ProductID = p.ID.Value, Quantity = 10m }).ToList() });
			Assert.Equal(notice.ID, service.Any(new CheckRecallNoticeExistsByKey { Key = "R" + Tag }));
			// The update sends no product list, yet the next read still shows both products, now
			// with status Closed.
			service.Any(new UpdateRecallNotice { ID = notice.ID, CustomKey = "R" + Tag, Name = notice.Name, Status = "Closed", Active = true });
			var closed = service.Any(new GetRecallNoticeByKey { Key = "R" + Tag });
			Assert.Equal("Closed", closed.Status);
			Assert.Equal(products.Select(p => p.ID.Value), closed.RecallNoticeProducts.Select(r => r.ProductID).OrderBy(i => i));
			Assert.Single(service.Any(new GetRecallNotices { Name = "Lot " + Tag }).Results);
			Assert.True(service.Any(new DeactivateRecallNotice { ID = notice.ID.Value }));
			// After deactivation, the connect listing no longer returns the notice.
			Assert.Empty(service.Any(new GetRecallNoticesForConnect { Name = "Lot " + Tag }));
		}

		[Fact]
		public void ManufacturerCreatedWithItsProductsAndFoundByProduct()
		{
			var product = NewProduct("METER", 30m);
			var service = S<ManufacturerService>();
			// The product link is given on create and found back through
			// GetManufacturersByProduct.
			var maker = service.Any(new CreateManufacturer { CustomKey = "M" + Tag, Name = "Maker " + Tag, Active = true,
				ManufacturerProducts = new List<ManufacturerProductModel> { new ManufacturerProductModel { ProductID = product.ID.Value } } });
			Assert.Equal(maker.ID, S<ManufacturerService>().Any(new GetManufacturersByProduct { ProductID = product.ID.Value }).Single().ManufacturerID);
			Assert.Equal("x@localhost", service.Any(new UpdateManufacturer { ID = maker.ID, CustomKey = "M" + Tag, Name = maker.Name, Email = "x@localhost", Active = true }).Email);
			Assert.Single(service.Any(new GetManufacturers { Name = "Maker " + Tag }).Results);
			// Once deactivated, the manufacturer drops out of the listing search.
			Assert.True(service.Any(new DeactivateManufacturer { ID = maker.ID.Value }));
			Assert.Empty(service.Any(new GetManufacturersAsListing { Name = "Maker " + Tag }).Results);
		}

		[Fact]
		public void VendorWithProductTermsAndShipVia()
		{
			var products = new[] { NewProduct("LANCET", 4m), NewProduct("SWAB", 1m) };
			var vendors = S<VendorService>();
			var vendor = vendors.Any(new CreateVendor { CustomKey = "V" + Tag, Name = "Vendor " + Tag, AccountNumber = "AC" + Tag, Active = true,
				VendorProducts = products.Select(p => new VendorProductModel { ProductID = p.ID.Value, ActualCost = 2m }).ToList() });
			// The vendor's product rows, in ID order, match the two created products.
			Assert.Equal(products.Select(p => p.ID), vendor.VendorProducts.Select(p => (int?)p.ProductID).OrderBy(i => i));
			// Each product's vendor lookup, through a fresh service per call, yields exactly this
			// vendor.
			Assert.All(products, p => Assert.Equal(vendor.ID, S<VendorService>().Any(new GetVendorsByProduct { ProductID = p.ID.Value }).Single().VendorID));
			Assert.Single(vendors.Any(new GetVendors { AccountNumber = "AC" + Tag }).Results);
			var terms = S<VendorTermService>();
			var term = terms.Any(new CreateVendorTerm { CustomKey = "T" + Tag, Name = "Net 30 " + Tag, Active = true });
			Assert.Equal(term.ID, terms.Any(new GetVendorTerms { Name = "Net 30 " + Tag }).Single().ID);
			int carrier;
			// A ship carrier is inserted directly so the ship via has a carrier ID to refer to.
			using (var db = new MileTroEntities()) { var c = db.ShipCarriers.Add(new ShipCarrier { Name = "G3 " + Tag, IsOutbound = true, Active = true, CreatedDate = Now }); db.SaveChanges(); carrier = c.ID; }
			var vias = S<ShipViaService>();
			var via = vias.Any(new CreateShipVia { AccountNumber = "SV" + Tag, ShipCarrierID = carrier, Active = true });
			// An account number no ship via has gives an empty list, and after deactivation the
			// new one is not listed either.
			Assert.Empty(vias.Any(new GetShipVias { AccountNumber = "none" }));
			Assert.True(vias.Any(new DeactivateShipVia { ID = via.ID.Value }));
			Assert.Empty(vias.Any(new GetShipVias { AccountNumber = "SV" + Tag }));
		}

		[Fact]
		public void LocationSectionsStockAndInventoryMovements()
		{
			var product = NewProduct("PEN", 9m);
			var sections = NewSections("I");
			var section = sections[0];
			var locations = S<InventoryLocationService>();
			// The section list includes the second section just created.
			Assert.Contains(locations.Any(new GetInventoryLocationSections()), s => s.ID == sections[1]);
			Stock(product, section, 12);
			Stock(product, sections[1], 5);
			// Quantities come back in section ID order: 12 on the first section, 5 on the second.
			Assert.Equal(new decimal?[] { 12m, 5m }, locations.Any(new GetInventoryLocationByProduct { ProductID = product.ID.Value }).OrderBy(s => s.InventoryLocationSectionID).Select(s => s.Quantity));
			// The inventory history has one entry for each stocked section.
			Assert.Equal(sections, S<ProductService>().Any(new GetProductInventoryHistory { ID = product.ID.Value }).Select(h => h.InventoryLocationSectionID).OrderBy(i => i));
			var inventories = S<InventoryService>();
			// An inventory row of 3 is listed by product until it is deactivated, after which the
			// list is empty.
			var moved = inventories.Any(new CreateInventory { CustomKey = "IN" + Tag, ProductID = product.ID.Value, InventoryLocationSectionID = section, Quantity = 3m, Active = true });
			Assert.Equal(3m, inventories.Any(new GetInventories { ProductID = product.ID }).Single().Quantity);
			Assert.True(inventories.Any(new DeactivateInventory { ID = moved.ID.Value }));
			Assert.Empty(inventories.Any(new GetInventories { ProductID = product.ID }));
			// A location created with no custom key is found by its address's postal code.
			locations.Any(new CreateInventoryLocation { Name = "G13 Depot" + Tag, Address = new AddressModel { Street1 = "1 Road", PostalCode = "P" + Tag, Active = true }, Active = true });
			Assert.Single(S<InventoryLocationService>().Any(new GetInventoryLocations { PostalCode = "P" + Tag }).Results);
			// NewSections("I") keyed its location "LI" + Tag, and deactivating it removes it from
			// the name search.
			Assert.True(locations.Any(new DeactivateInventoryLocation { ID = locations.Any(new CheckInventoryLocationExistsByKey { Key = "LI" + Tag }).Value }));
			Assert.Empty(locations.Any(new GetInventoryLocations { Name = "G3 Store I" + Tag }).Results);
		}

		[Fact]
		public void Rules_DuplicateKeysRefused()
		{
			NewProduct("DUP", 1m);
			// A second product with the same custom key throws InvalidDataException, as does
			// changing one manufacturer's key to another's.
			Assert.Throws<InvalidDataException>(() => NewProduct("DUP", 2m));
			var makers = S<ManufacturerService>();
			makers.Any(new CreateManufacturer { CustomKey = "M1" + Tag, Name = "M1", Active = true });
			var second = makers.Any(new CreateManufacturer { CustomKey = "M2" + Tag, Name = "M2", Active = true });
			Assert.Throws<InvalidDataException>(() => makers.Any(new UpdateManufacturer { ID = second.ID, CustomKey = "M1" + Tag, Name = "M2", Active = true }));
		}

		[Fact]
		public void Rules_PagingAndDeactivatedProductsLeaveTheCatalogue()
		{
			var ids = new[] { "P1", "P2", "P3" }.Select(k => NewProduct(k, 10m).ID.Value).ToList();
			// Three products, two per page, StartIndex 2 give TotalCount 3, TotalPages 2 and one
			// row on the second page, so StartIndex is a 1-based page number.
			var page = S<ProductService>().Any(new GetProducts { Name = Tag, Paging = new Paging { Size = 2, StartIndex = 2 } });
			Assert.Equal(new[] { 3, 2, 1 }, new[] { page.TotalCount, page.TotalPages, page.Results.Count });
			// Deactivating one product removes it from the catalogue search (3 to 2), from the SEO
			// URL lookup (null) and from the connect listing.
			Assert.True(S<ProductService>().Any(new DeactivateProduct { ID = ids[0] }));
			var catalogue = S<ProductCatalogService>();
			Assert.Equal(2, catalogue.Any(new SearchProductCatalog { searchTerm = Tag }).totalRowCount);
			Assert.Null(catalogue.Any(new GetProductBySeoUrl { seoUrl = "g3-p1" + Tag }));
			Assert.Equal(2, S<ProductService>().Any(new GetProductsForConnect { Name = Tag }).Count);
		}
	}
}
