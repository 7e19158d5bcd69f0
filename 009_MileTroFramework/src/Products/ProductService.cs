/*
 * ServiceStack request DTOs for product lookups, searches, ranked lists, Excel export, create,
 * update, deactivate and import validation, together with the ProductService handlers that answer
 * them. The handlers do little themselves: each one forwards to Workflows.Products, or to
 * Workflows.GeneralAttributes for attributes, then casts the result to a concrete model or list.
 * The pricing-sensitive handlers add the session's CurrentAccountPricePointKey, the caller's ID
 * where present, and defaults for optional inputs. The export path writes an xlsx file to a folder
 * named in app settings and returns a relative download URL for it.
 */
using MileTro.Interfaces.Models;
using MileTro.Models;
using ExportToExcel;
using ServiceStack;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Diagnostics.Contracts;

namespace MileTro.Framework.Products
{

	[Route("/Product/{ID}", "GET", Summary = "GET Product By ID")]
	public class GetProduct : ImplementsID, IReturn<ProductModel>
	{
		/// <summary>
		/// Optional; when omitted, the handler passes an empty list instead of null.
		/// </summary>
		[ApiMember(Name = "VariantIDs", Description = "Variant IDs", IsRequired = false)]
		public List<int> VariantIDs { get; set; }

		/// <summary>
		/// Optional; the handler uses a quantity of 1 when it is null.
		/// </summary>
		[ApiMember(Name = "Quantity", Description = "Product Quantity", DataType = "int", IsRequired = false)]
		public int? Quantity { get; set; }
	}

	/// <summary>
	/// The handler calls GetProductOrUnknown by ID and passes no price point, quantity or user.
	/// </summary>
	[Route("/Product/{ID}/OrUnknown", "GET", Summary = "GET Product By ID or if it can't be found, return the Unknown Item")]
	public class GetProductOrUnknown : ImplementsID, IReturn<ProductModel>
	{
	}

	[Route("/Product/{Key}/Key/OrUnknown", "GET", Summary = "GET Product By CustomKey or if it can't be found, return the Unknown Item")]
	public class GetProductByKeyOrUnknown : ImplementsKey, IReturn<ProductModel>
	{
	}

	/// <summary>
	/// Requires an authenticated session, unlike GetProduct, and the handler calls GetFull with
	/// only the ID, with no pricing context.
	/// </summary>
	[Authenticate] // Any authenticated user can do these
	[Route("/Product/{ID}/Full", "GET", Summary = "GET Product By ID")]
	public class GetProductFull : ImplementsID, IReturn<ProductModel>
	{
	}

	[Authenticate] // Any authenticated user can do these
	[Route("/Product/{Key}/Key/Full", "GET", Summary = "GET Product By ID")]
	public class GetProductFullByKey : ImplementsKey, IReturn<ProductModel>
	{
	}

	/// <summary>
	/// Same defaults as GetProduct: null VariantIDs becomes an empty list and a null Quantity
	/// becomes 1.
	/// </summary>
	[Route("/Product/{Key}/Key", "GET", Summary = "GET Product By ID")]
	public class GetProductByKey : ImplementsKey, IReturn<ProductModel>
	{
		[ApiMember(Name = "VariantIDs", Description = "Variant IDs", ParameterType = "data", IsRequired = false)]
		public List<int> VariantIDs { get; set; }

		[ApiMember(Name = "Quantity", Description = "Product Quantity", ParameterType = "data", DataType = "int?", IsRequired = false)]
		public int? Quantity { get; set; }
	}

	[Route("/Product/{UDI}/UDI", "GET", Summary = "GET Product By the UDI, this is specific to Matrix")]
	public class GetProductByUDI : IReturn<ProductModel>
	{
		[ApiMember(Name = "UDI", Description = "UDI", ParameterType = "path", DataType = "string", IsRequired = true)]
		public string UDI { get; set; }
	}

	/// <summary>
	/// The list of type IDs goes to the workflow together with the caller's price point key.
	/// </summary>
	[Route("/Product/GetProductsByCategory/", "POST", Summary = "GET Product By category")]
	public class GetProductsByCategory : IReturn<QuickOrderFormProductsModel>
	{
		[ApiMember(Name = "ProductTypeIDs", Description = "Product type ID", ParameterType = "data", DataType = "int[]", IsRequired = true)]
		public List<int> ProductTypeIDs { get; set; }
	}

	/// <summary>
	/// VariantProductIDs is passed on exactly as received, with no empty-list fallback, while a
	/// null Quantity still becomes 1.
	/// </summary>
	[Route("/Product/Variation", "POST", Summary = "GET Product By ID")]
	public class GetProductVariation : IReturn<ProductModel>
	{
		[ApiMember(Name = "ID", Description = "Product ID", ParameterType = "data", DataType = "int", IsRequired = true)]
		public int ID { get; set; }

		[ApiMember(Name = "VariantProductIDs", Description = "Product ID of Variants", ParameterType = "data", DataType = "int[]", IsRequired = true)]
		public List<int> VariantProductIDs { get; set; }

		[ApiMember(Name = "Quantity", Description = "Product Quantity", DataType = "int", IsRequired = false)]
		public int? Quantity { get; set; }
	}

	/// <summary>
	/// Looks a product up by its SEO URL, priced for the current account, with a null Quantity
	/// becoming 1.
	/// </summary>
	[Route("/Product/URL", "POST", Summary = "GET Product By SEOURL")]
	public class GetProductByURL : IReturn<ProductModel>
	{
		[ApiMember(Name = "SEOURL", Description = "GET Product By SEOURL", ParameterType = "data", DataType = "string", IsRequired = true)]
		public string SEOURL { get; set; }

		[ApiMember(Name = "Quantity", Description = "Product Quantity", ParameterType = "data", DataType = "int?", IsRequired = false)]
		public int? Quantity { get; set; }
	}
	/// <summary>
	/// Accepts the full ProductSearchModel; any AccountPricePointKey the client sends is
	/// overwritten by the handler.
	/// </summary>
	[Route("/Product/Products", "POST", Summary = "Use to get products in the system")]
	public class GetProducts : ProductSearchModel, IReturn<ProductPagedResults>
	{
	}

	/// <summary>
	/// Same search as GetProducts, except the handler passes true as the second argument to
	/// GetPagedResults.
	/// </summary>
	[Route("/Product/Products/Listing", "POST", Summary = "Use to get products in the system")]
	public class GetProductsAsListing : ProductSearchModel, IReturn<ProductPagedResults>
	{
	}

	/// <summary>
	/// Runs the same workflow search with its flag set to true but returns only the results,
	/// dropping the page and total counts.
	/// </summary>
	[Route("/Product/Products/ForConnect", "POST", Summary = "Use to get products in the system")]
	public class GetProductsForConnect : ProductSearchModel, IReturn<List<ProductModel>>
	{
	}

    /// <summary>
    /// The four ranked-list DTOs, BestSellers, Trending, CustomerFavorites and Latest, share Count,
    /// Days and an optional CategorySeoUrl, which their handlers pass on with the caller's price
    /// point key.
    /// </summary>
    [Route("/Product/Products/BestSellers", "POST", Summary = "Use to get products in the system")]
    public class GetBestSellersProducts : IReturn<List<ProductModel>>
    {
        [ApiMember(Name = "Count", Description = "Count of Products to Pull", ParameterType = "path", DataType = "int", IsRequired = true)]
        public int Count { get; set; }

        [ApiMember(Name = "Days", Description = "Number of days back from today to use for calculations", ParameterType = "path", DataType = "int", IsRequired = true)]
        public int Days { get; set; }

        [ApiMember(Name = "CategorySeoUrl", Description = "", ParameterType = "body", DataType = "string", IsRequired = false)]
        public string CategorySeoUrl { get; set; }
    }
    
    [Route("/Product/Products/Trending", "POST", Summary = "Use to get products in the system")]
    public class GetTrendingProducts : IReturn<List<ProductModel>>
    {
        [ApiMember(Name = "Count", Description = "Count of Products to Pull", ParameterType = "path", DataType = "int", IsRequired = true)]
        public int Count { get; set; }

        [ApiMember(Name = "Days", Description = "Number of days back from today to use for calculations", ParameterType = "path", DataType = "int", IsRequired = true)]
        public int Days { get; set; }
        [ApiMember(Name = "CategorySeoUrl", Description = "", ParameterType = "body", DataType = "string", IsRequired = false)]
        public string CategorySeoUrl { get; set; }

    }
    [Route("/Product/Products/CustomerFavorites", "POST", Summary = "Use to get products in the system")]
    public class GetCustomerFavoritesProducts : IReturn<List<ProductModel>>
    {
        [ApiMember(Name = "Count", Description = "Count of Products to Pull", ParameterType = "path", DataType = "int", IsRequired = true)]
        public int Count { get; set; }

        [ApiMember(Name = "Days", Description = "Number of days back from today to use for calculations", ParameterType = "path", DataType = "int", IsRequired = true)]
        public int Days { get; set; }
        [ApiMember(Name = "CategorySeoUrl", Description = "", ParameterType = "body", DataType = "string", IsRequired = false)]
        public string CategorySeoUrl { get; set; }

    }
    [Route("/Product/Products/Latest", "POST", Summary = "Use to get products in the system")]
    public class GetLatestProducts : IReturn<List<ProductModel>>
    {
        [ApiMember(Name = "Count", Description = "Count of Products to Pull", ParameterType = "path", DataType = "int", IsRequired = true)]
        public int Count { get; set; }

        [ApiMember(Name = "Days", Description = "Number of days back from today to use for calculations", ParameterType = "path", DataType = "int", IsRequired = true)]
        public int Days { get; set; }
        [ApiMember(Name = "CategorySeoUrl", Description = "", ParameterType = "body", DataType = "string", IsRequired = false)]
        public string CategorySeoUrl { get; set; }

    }
    /// <summary>
    /// Requires authentication and takes no filters; the handler returns every product from
    /// GetAllActiveAsListing.
    /// </summary>
    [Authenticate] // Any authenticated user can do these
	[Route("/Product/Products/Listing/ActiveOnly", "POST", Summary = "Use to get products in the system")]
	public class GetAllActiveProductsAsListing : IReturn<List<ProductModel>>
	{
	}

	/// <summary>
	/// Requires authentication; the handler always exports without images.
	/// </summary>
	[Authenticate] // Any authenticated user can do these
	[Route("/Product/ExportToExcel", "GET", Summary = "Use to export all products in the system")]
	public class GetProductsAsExcelDoc : IReturn<DownloadFileResult>
	{
	}

	/// <summary>
	/// Name is the only filter; the handler wraps it in an AttributeSearchModel.
	/// </summary>
	[Route("/Product/Attributes/", "GET", Summary = "Use to get attributes")]
	public class GetProductsAttributes : IReturn<List<AttributeModel>>
	{
		[ApiMember(Name = "Name", ParameterType = "body", DataType = "string", IsRequired = false)]
		public string Name { get; set; }
	}

	/// <summary>
	/// Route ID must be greater than zero and not int.MaxValue, as the handler checks.
	/// </summary>
	[Route("/Product/InventoryHistory/{ID}", "GET", Summary = "Use to get attributes")]
	public class GetProductInventoryHistory : ImplementsID, IReturn<List<ProductInventoryLocationSectionModel>>
	{
	}

	/// <summary>
	/// The handler returns the nullable int from CheckExistsByKey unchanged.
	/// </summary>
	[Authenticate] // Any authenticated user can do these
	[Route("/Product/{Key}/KeyExists", "POST", Summary = "GET Products By ProductID")]
	public class CheckProductExistsByKey : ImplementsKey, IReturn<int?>
	{
	}

	/// <summary>
	/// The request is itself a ProductModel, so the posted body is the product, and the handler
	/// passes it straight to the workflow.
	/// </summary>
	[Authenticate] // Any authenticated user can do these
	[Route("/Product/Create", "POST", Summary = "Use to create a product")]
	public class CreateProduct : ProductModel, IReturn<ProductModel>
	{
	}

	[Authenticate] // Any authenticated user can do these
	[Route("/Product/{ID}", "POST", Summary = "Use to update a product")]
	public class UpdateProduct : ProductModel, IReturn<ProductModel>
	{
	}


	/// <summary>
	/// The handler rejects IDs of zero or less and int.MaxValue before calling the workflow.
	/// </summary>
	[Authenticate] // Any authenticated user can do these
	[Route("/Product/{ID}/Deactivate", "POST", Summary = "Use to remove a specific product")]
	public class DeactivateProduct : ImplementsID, IReturn<bool>
	{
	}


	/// <summary>
	/// Concrete paged result type for the import validator search.
	/// </summary>
	public class ImportSearchPagedResults : PagedResults<ImportSearchResultModel>
	{
	}

	/// <summary>
	/// Adds the optional manufacturer, heater, model, product name and product key filters to the
	/// base search and paging fields.
	/// </summary>
	[Authenticate] // Any authenticated user can do these
	[Route("/Product/ImportValidatorResults", "POST", Summary = "Use to remove a specific product")]
	public class GetImportValidatorResults : BaseSearchModel, IGetImportValidatorResultsSearchModel, IReturn<ImportSearchPagedResults>
	{
		[ApiMember(Name = "ManufacturerCategoryID", DataType = "int?", ParameterType = "body", IsRequired = false)]
		public int? ManufacturerCategoryID { get; set; }

		[ApiMember(Name = "HeaterCategoryID", DataType = "int?", ParameterType = "body", IsRequired = false)]
		public int? HeaterCategoryID { get; set; }

		[ApiMember(Name = "ModelName", DataType = "int?", ParameterType = "body", IsRequired = false)]
		public string ModelName { get; set; }

		[ApiMember(Name = "ProductName", DataType = "int?", ParameterType = "body", IsRequired = false)]
		public string ProductName { get; set; }

		[ApiMember(Name = "ProductKey", DataType = "int?", ParameterType = "body", IsRequired = false)]
		public string ProductKey { get; set; }
	}

	/// <summary>
	/// Carries only a relative URL, not the file contents.
	/// </summary>
	public class DownloadFileResult
	{
		public string DownloadUrl { get; set; }
	}

	public partial class ProductService : MileTroServiceBase
	{
		/// <summary>
		/// Asks the workflow for the export data, writes it to an xlsx file on disk and returns
		/// where that file can be downloaded.
		/// </summary>
		public DownloadFileResult DoExport(bool includeImages)
		{
			var ds = Workflows.Products.ExportToExcel(includeImages);
			// With includeImages true the name is "ProductExport-WithImages-" followed by the
			// local time as yyyy-MM-dd-HH.mm.ss and ".xlsx"; with false the "-WithImages" part is
			// left out.
			var fileName = string.Format("ProductExport{0}-{1:yyyy-MM-dd-HH.mm.ss}.xlsx", includeImages ? "-WithImages" : string.Empty, DateTime.Now);
			// The setting is joined to the file name by plain concatenation, so it must end with a
			// path separator; if the key is missing, the null concatenates as empty and only the
			// bare file name is left.
			var fileBaseName = ConfigurationManager.AppSettings["SystemValues.Files.Product.Documents"];
			var fullFilePath = fileBaseName + fileName;

			// CreateExcelDocument reports failure by returning false, which this turns into a
			// generic exception so the caller gets no URL.
			if (!CreateExcelFile.CreateExcelDocument(ds, fullFilePath))
			{
				throw new Exception("Failed to build export file");
			}

			// The URL path is fixed here, separate from the configured folder, so that folder must
			// be the one served under /images/Product/Documents.
			return new DownloadFileResult
			{
				DownloadUrl = string.Format("/images/Product/Documents/{0}", fileName)
			};
		}

		public DownloadFileResult Any(GetProductsAsExcelDoc request)
		{
			return DoExport(false);
		}

		public ProductPagedResults Any(GetProducts request)
		{
			// Overwrites whatever price point the client sent with the session's key, so prices
			// always follow the caller's account.
			request.AccountPricePointKey = CurrentAccountPricePointKey;
			return GetPagedResults(request, false);
		}

		public ProductPagedResults Any(GetProductsAsListing request)
		{
			request.AccountPricePointKey = CurrentAccountPricePointKey;
			return GetPagedResults(request, true);
		}

		public List<ProductModel> Any(GetProductsForConnect request)
		{
			request.AccountPricePointKey = CurrentAccountPricePointKey;
			// The page and total counts from Search are discarded, because this endpoint returns a
			// bare list.
			int totalPages;
			int totalCount;
			return Workflows.Products.Search(request, true, out totalPages, out totalCount).Cast<ProductModel>().ToList();
		}

		public List<ProductModel> Any(GetAllActiveProductsAsListing request)
		{
			return Workflows.Products.GetAllActiveAsListing().Cast<ProductModel>().ToList();
		}

        /// <summary>
        /// Count, Days and CategorySeoUrl go through unchanged, so any checks on them are left to
        /// the workflow.
        /// </summary>
        public List<ProductModel> Any(GetBestSellersProducts request)
        {
            return Workflows.Products.GetBestSellingProducts(request.Count, request.Days, CurrentAccountPricePointKey, request.CategorySeoUrl).Cast<ProductModel>().ToList();
        }
        
        public List<ProductModel> Any(GetTrendingProducts request)
        {
            return Workflows.Products.GetTrendingProducts(request.Count, request.Days, CurrentAccountPricePointKey, request.CategorySeoUrl).Cast<ProductModel>().ToList();
        }
        
        public List<ProductModel> Any(GetCustomerFavoritesProducts request)
        {
            return Workflows.Products.GetCustomersFavoriteProducts(request.Count, request.Days, CurrentAccountPricePointKey, request.CategorySeoUrl).Cast<ProductModel>().ToList();
        }
        
        public List<ProductModel> Any(GetLatestProducts request)
        {
            return Workflows.Products.GetLatestProducts(request.Count, request.Days, CurrentAccountPricePointKey, request.CategorySeoUrl).Cast<ProductModel>().ToList();
        }

        public ProductModel Any(GetProduct request)
        {
            // Null VariantIDs become an empty list and a null Quantity becomes 1; CurrentUser?.ID
            // gives null for an anonymous caller instead of throwing.
            return (ProductModel)Workflows.Products.Get(request.ID, request.VariantIDs ?? new List<int>(), CurrentAccountPricePointKey, request.Quantity ?? 1, CurrentUser?.ID);
        }

		public ProductModel Any(GetProductFull request)
		{
			// GetFull takes only the ID, so the result carries no account price point or quantity.
			return (ProductModel)Workflows.Products.GetFull(request.ID);
		}

		public ProductModel Any(GetProductFullByKey request)
		{
			return (ProductModel)Workflows.Products.GetFull(request.Key);
		}

		public ProductModel Any(GetProductOrUnknown request)
		{
			// Passes only the ID; the unknown-item fallback happens in the workflow call, not in
			// this method.
			return (ProductModel)Workflows.Products.GetProductOrUnknown(request.ID);
		}

		public ProductModel Any(GetProductByKeyOrUnknown request)
		{
			return (ProductModel)Workflows.Products.GetProductOrUnknown(request.Key);
		}

		public int? Any(CheckProductExistsByKey request)
		{
			return Workflows.Products.CheckExistsByKey(request.Key);
		}

		public ProductModel Any(GetProductByKey request)
		{
			// Same defaulting as the ID lookup, but looked up by custom key.
			return (ProductModel)Workflows.Products.Get(request.Key, request.VariantIDs ?? new List<int>(), CurrentAccountPricePointKey, request.Quantity ?? 1, CurrentUser?.ID);
		}

		public ProductModel Any(GetProductByUDI request)
		{
			return (ProductModel)Workflows.Products.GetByUDI(request.UDI);
		}

		public ProductModel Any(GetProductVariation request)
		{
			// Unlike GetProduct, a null VariantProductIDs is passed through as null.
			return (ProductModel)Workflows.Products.GetProductVariation(request.ID, request.VariantProductIDs, CurrentAccountPricePointKey, request.Quantity ?? 1, CurrentUser?.ID);
		}

		public ProductModel Any(GetProductByURL request)
		{
			return (ProductModel)Workflows.Products.GetProductBySEOURL(request.SEOURL, CurrentAccountPricePointKey, request.Quantity ?? 1, CurrentUser?.ID);
		}

		public QuickOrderFormProductsModel Any(GetProductsByCategory request)
		{
			// The workflow result is cast to QuickOrderFormProductsModel, so it must be that type
			// or the cast throws.
			return (QuickOrderFormProductsModel)Workflows.Products.GetProductsByCategory(request.ProductTypeIDs, CurrentAccountPricePointKey);
		}

		public List<AttributeModel> Any(GetProductsAttributes request)
		{
			int totalPages;
			int count;
			// The page and count outputs are discarded and all matching attributes are returned as
			// one list.
			return Workflows.GeneralAttributes.SearchProductValues(new AttributeSearchModel { Name = request.Name }, out totalPages, out count).Cast<AttributeModel>().ToList();
		}

		public ProductModel Any(CreateProduct request)
		{
			// The workflow receives the request object itself, since it already is a ProductModel.
			return (ProductModel)Workflows.Products.Create(request);
		}
		public ProductModel Any(UpdateProduct request)
		{
			return (ProductModel)Workflows.Products.Update(request);
		}

		public bool Any(DeactivateProduct request)
		{
			// Rejects IDs such as 0, -5 or int.MaxValue before any workflow call.
			Contract.Requires<ArgumentOutOfRangeException>(request.ID > 0 && request.ID != int.MaxValue);

			var result = Workflows.Products.Deactivate(request.ID);

			return result;
		}


		public List<ProductInventoryLocationSectionModel> Any(GetProductInventoryHistory request)
		{
			Contract.Requires<ArgumentOutOfRangeException>(request.ID > 0 && request.ID != int.MaxValue);

			// The null-conditional means a null history from the workflow comes back as null, not
			// as an empty list or an exception.
			var dbItem = Workflows.Products.GetInventoryLocationHistory(request.ID)?.Cast<ProductInventoryLocationSectionModel>().ToList();
			return dbItem;
		}		

		public ImportSearchPagedResults Any(GetImportValidatorResults request)
		{
			int totalPages;
			int totalCount;

			// The final false goes to ImportSearchEveryPossibleCombo, and totalPages and
			// totalCount are filled through its out parameters.
			var toReturn = new ImportSearchPagedResults()
			{
				Results = Workflows.Products.ImportSearchEveryPossibleCombo(request, out totalPages, out totalCount, false).Cast<ImportSearchResultModel>().ToList(),
				CurrentPage = request.Paging?.StartIndex ?? 1,
				TotalPages = totalPages,
				TotalCount = totalCount
			};
			// Set after construction because it depends on the Results list built in the
			// initializer; a request with Paging null reports CurrentPage 1.
			toReturn.CurrentCount = toReturn.Results.Count;

			return toReturn;
		}
	}
}
