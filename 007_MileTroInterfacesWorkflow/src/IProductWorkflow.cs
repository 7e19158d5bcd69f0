/*
 * Declares the product workflow contract. It combines the shared base contracts for nameable
 * entities, get, list, map, cache, create/update, deactivate, reactivate and delete with many
 * product-specific queries. Several lookups are overloaded by int id and string key. Many also
 * take an account price point key, and some add a quantity and a nullable user id, so each call
 * carries its own pricing context.
 */
using MileTro.DataModel;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using System.Collections.Generic;
using System.Data;

namespace MileTro.Interfaces.Workflow
{
	public interface IProductWorkflow
		: IWorkflowForNameableBases<IProductModel, IProductSearchModel, IProduct, Product>
		, IWorkflowForBases<IProductModel, IProductSearchModel, IProduct, Product>
		, IWorkflowBaseHasAll<IProductModel, IProductSearchModel, IProduct, Product>
		, IWorkflowBaseHasMaps<Product, IProductModel>
		, IWorkflowHasCache<IProductModel>
		, IWorkflowBaseHasGet<IProductModel, IProductSearchModel>
		, IWorkflowBaseHasCreateUpdate<IProductModel>
		, IWorkflowBaseHasDeactivate
		, IWorkflowBaseHasReactivate
		, IWorkflowBaseHasDelete
	{
		List<IProductInventoryLocationSectionModel> GetInventoryLocationHistory(int id);

		/// <summary>
		/// The result is a System.Data DataSet, so it comes back as a set of tables. The
		/// includeImages flag is the only input.
		/// </summary>
		DataSet ExportToExcel(bool includeImages);

		List<IProductModel> GetAllActiveAsListing();

		/// <summary>
		/// The best-selling, trending, favorite and latest methods all take the same count, days,
		/// price point key and category SEO URL parameters. Callers can switch between them without
		/// changing the arguments.
		/// </summary>
		List<IProductModel> GetBestSellingProducts(int count, int days, string currentAccountPricePointKey, string categorySeoUrl);

		List<IProductModel> GetTrendingProducts(int count, int days, string currentAccountPricePointKey, string categorySeoUrl);

		List<IProductModel> GetCustomersFavoriteProducts(int count, int days, string currentAccountPricePointKey, string categorySeoUrl);

		List<IProductModel> GetLatestProducts(int count, int days, string currentAccountPricePointKey, string categorySeoUrl);

		/// <summary>
		/// Get is overloaded by int id and string key with otherwise identical arguments. Because
		/// currentUserID is nullable, the signature allows a call with no user.
		/// </summary>
		IProductModel Get(int id, List<int> list, string currentAccountPricePointKey, int quantity, int? currentUserID);

		IProductModel Get(string key, List<int> list, string currentAccountPricePointKey, int quantity, int? currentUserID);

		IProductModel GetFull(int id);

		IProductModel GetFull(string key);

		IProductModel GetProductVariation(int id, List<int> variantProductIDs, string currentAccountPricePointKey, int quantity, int? currentUserID);

		IProductModel GetProductBySEOURL(string seourl, string currentAccountPricePointKey, int quantity, int? currentUserID);

		IQuickOrderFormProductsModel GetProductsByCategory(List<int> productTypeIDs, string currentAccountPricePointKey);

		/// <summary>
		/// Paging totals come back through out parameters rather than in the returned list, so the
		/// caller must supply both.
		/// </summary>
		List<IImportSearchResultModel> ImportSearch(IGetImportValidatorResultsSearchModel request, out int totalPages, out int totalCount);

		IProductCatalogSearchResult SearchProductCatalog(ISearchProductCatalog request, string accountPricePointKey, int? currentUserID);

		IProductCatalogMetadata GetMetadata(Dictionary<string, SearchCatalogInnerIDDictionary> controls);

		List<string> GetAttributeValues(ISearchProductCatalog request, string name);

		IProductCatalogItem GetProductCatalogItemBySEOURL(string seoUrl, string currentAccountPricePointKey);

		IPriceRange GetPriceRange(ISearchProductCatalog request);

		List<string> GetKeyWords(string term, List<string> types);

		bool CreateProductReview(IProductReviewModel request);

		IProductReviewInformationModel GetProductReviewInformation(int productID, int? reviewTypeID);

		int? CreateLegacyProductWithKey(string productKey, string productName);

		/// <summary>
		/// overrideAndDoAnyway defaults to false, so callers that omit it get the default
		/// behaviour.
		/// </summary>
		List<IImportSearchResultModel> ImportSearchEveryPossibleCombo(IGetImportValidatorResultsSearchModel request, out int totalPages, out int totalCount, bool overrideAndDoAnyway = false);

		IProductCatalogSearchResult NewProductCatalogSearch(IProductCatalogSearchRequest request, string pricePointKey, int? userID);

		IProductModel GetProductOrUnknown(int id);

		IProductModel GetProductOrUnknown(string key);

		IProductModel GetByUDI(string udi);
	}
}
