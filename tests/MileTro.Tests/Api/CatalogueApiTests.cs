using System;
using System.Collections.Generic;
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
using Xunit;

namespace MileTro.Tests.Api
{
	public class CatalogueApiTests
	{
		readonly string Tag = Guid.NewGuid().ToString("N").Substring(0, 8);

		ProductModel NewProduct(string key, decimal price, int? typeID = null) => ApiHost.Service<ProductService>().Any(new CreateProduct
		{
			CustomKey = key + Tag, Name = "G3 " + key + Tag, SeoUrl = "g3-" + key.ToLower() + Tag, PriceBase = price, TypeID = typeID, IsVisible = true, Active = true,
		});

		[Fact]
		public void J16_AttributeCreatedFoundUpdatedDeactivatedAndReactivated()
		{
			var service = ApiHost.Service<AttributeService>();
			var created = service.Any(new CreateAttribute { CustomKey = "A" + Tag, Name = "Colour" + Tag, TypeID = 1, Active = true });
			Assert.Equal(created.ID, service.Any(new CheckAttributeExistsByKey { Key = "A" + Tag }));
			created.Name = "Color" + Tag;
			service.Any(new UpdateAttribute { ID = created.ID, CustomKey = created.CustomKey, Name = created.Name, TypeID = 1, Active = true });
			Assert.Equal("Color" + Tag, service.Any(new GetAttribute { ID = created.ID.Value }).Name);
			Assert.Single(service.Any(new GetAttributes { Name = "Color" + Tag }).Results);
			Assert.True(service.Any(new DeactivateAttributeByKey { Key = "A" + Tag }));
			Assert.Empty(service.Any(new GetAttributes { Name = "Color" + Tag }).Results);
			Assert.True(service.Any(new ReactivateAttribute { ID = created.ID.Value }));
			Assert.Single(service.Any(new GetAttributesAsListing { Name = "Color" + Tag }).Results);
		}

		[Fact]
		public void J17_CategoryTreeThreeLevelsAndCsvExport()
		{
			var service = ApiHost.Service<CategoryService>();
			Func<string, int?, CategoryModel> create = (name, parent) => service.Any(new CreateCategory { CustomKey = name + Tag, Name = name + Tag, SeoUrl = name + Tag, TypeID = 1, ParentID = parent, IsVisible = true, IncludeInMenu = true, Active = true });
			var top = create("Pumps", null);
			var mid = create("Insulin", top.ID);
			var low = create("Tubing", mid.ID);
			Assert.Equal(low.ID, service.Any(new CheckCategoryExistsByKey { Key = "Tubing" + Tag }));
			var levels = service.Any(new GetCategoriesThreeLevels { ID = top.ID });
			Assert.Equal(low.ID, levels.Single().Children.Single().Children.Single().ID);
			Assert.Equal(3, service.Any(new GetCategories { Name = Tag }).TotalCount);
			var csv = (ServiceStack.HttpResult)service.Any(new ExportCategory { ID = mid.ID.Value });
			var text = new System.IO.StreamReader(csv.ResponseStream).ReadToEnd();
			Assert.Contains("\"Insulin" + Tag + "\"", text);
			Assert.True(service.Any(new DeleteCategory { ID = low.ID.Value }));
			Assert.Null(service.Any(new CheckCategoryExistsByKey { Key = "Tubing" + Tag }));
		}

		[Fact]
		public void J19_ProductCreatedLookedUpListedAndExported()
		{
			var product = NewProduct("PUMP", 120m);
			var service = ApiHost.Service<ProductService>();
			Assert.Equal(product.ID, service.Any(new GetProductByKey { Key = "PUMP" + Tag }).ID);
			Assert.Equal(120m, service.Any(new GetProduct { ID = product.ID.Value }).PriceBase);
			Assert.Equal(product.ID, service.Any(new GetProductByURL { SEOURL = "g3-pump" + Tag }).ID);
			Assert.Equal(product.ID, service.Any(new GetProductFullByKey { Key = "PUMP" + Tag }).ID);
			Assert.NotNull(service.Any(new GetProductOrUnknown { ID = -1 }));
			Assert.Contains(service.Any(new GetLatestProducts { Count = 1000, Days = 1 }), p => p.ID == product.ID);
			Assert.Single(service.Any(new GetProducts { Name = "PUMP" + Tag }).Results);
			product.Name = "G3 Pump renamed " + Tag;
			Assert.Equal(product.Name, service.Any(new UpdateProduct { ID = product.ID, CustomKey = product.CustomKey, Name = product.Name, SeoUrl = product.SeoUrl, PriceBase = 120m, IsVisible = true, Active = true }).Name);
			Assert.Equal("PUMP" + Tag, service.Any(new GetImportValidatorResults { ProductKey = "PUMP" + Tag, ProductName = "no match" }).Results.Single().ProductKey);
			Assert.StartsWith("/images/Product/Documents/ProductExport", service.Any(new GetProductsAsExcelDoc()).DownloadUrl);
			Assert.True(service.Any(new DeactivateProduct { ID = product.ID.Value }));
			Assert.Empty(service.Any(new GetProducts { Name = "PUMP" + Tag }).Results);
		}

		[Fact]
		public void J20_CatalogueSearchFiltersByPriceAndFindsBySeoUrl()
		{
			NewProduct("MTR", 20m);
			NewProduct("STRIP", 35m);
			var service = ApiHost.Service<ProductCatalogService>();
			Assert.Equal(2, service.Any(new SearchProductCatalog { searchTerm = Tag }).totalRowCount);
			var range = service.Any(new GetPriceRange { searchTerm = Tag });
			Assert.Equal(new decimal?[] { 20m, 35m }, new[] { range.min, range.max });
			Assert.Equal("STRIP" + Tag, service.Any(new SearchProductCatalog { searchTerm = Tag, priceRanges = new List<PriceRange> { new PriceRange { min = 30m } } }).products.Single().customKey);
			Assert.Equal("MTR" + Tag, service.Any(new GetProductBySeoUrl { seoUrl = "g3-mtr" + Tag }).customKey);
			Assert.Empty(service.Any(new GetAttributeValues { searchTerm = Tag, name = "Color" }));
			var controls = new Dictionary<string, SearchCatalogInnerIDDictionary> { { "c", new SearchCatalogInnerIDDictionary { { 1, new SearchProductCatalogInner { searchTerm = Tag } } } } };
			Assert.Equal(2, service.Any(new GetMetadata { controls = controls }).controls["c"][1]);
		}
	}
}
