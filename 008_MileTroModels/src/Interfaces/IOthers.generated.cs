/*
 * Interfaces of the helper results and catalogue objects of MileTro.Models.
 * Generated from the classes; keep in step with them.
 */
namespace MileTro.Interfaces.Models
{
	using System;
	using System.Collections.Generic;
	using MileTro.Core;
	using MileTro.Core.Enums;

	public partial interface IACONhcp
	{
		/// <summary>
		/// IACONhcp and IPatientHCPForMobile both declare a Name and ID pair, but neither inherits
		/// the other, so a value of one type cannot be passed where the other is expected.
		/// </summary>
		string Name { get; set; }
		int ID { get; set; }
	}
	public partial interface IAddCartDiscountCodeResult
	{
		/// <summary>
		/// Success and Valid are two separate flags. A result can carry any of their four
		/// combinations, with Message beside them.
		/// </summary>
		bool Success { get; set; }
		bool Valid { get; set; }
		string Message { get; set; }
	}
	public partial interface IAppliedDiscountInfo
	{
		int DiscountID { get; set; }
		int ProductID { get; set; }
	}
	public partial interface ICartTotals
	{
		/// <summary>
		/// All seven amounts are non-nullable decimals, so a component that does not apply has to
		/// be given as a number such as zero. Nothing here ties Total to the other six.
		/// </summary>
		decimal SubTotal { get; set; }
		decimal Shipping { get; set; }
		decimal Discounts { get; set; }
		decimal Fees { get; set; }
		decimal Handling { get; set; }
		decimal Tax { get; set; }
		decimal Total { get; set; }
	}
	public partial interface ICategoryFileResult
	{
		string Image { get; set; }
		/// <summary>
		/// Areas and Callouts hold the same element type, IAreaModel, so both lists can be handled
		/// by the same code.
		/// </summary>
		List<IAreaModel> Areas { get; set; }
		List<IAreaModel> Callouts { get; set; }
	}
	public partial interface ICategoryFilter
	{
		string Filter { get; set; }
		Boolean IsFilterable { get; set; }
	}
	public partial interface ICategoryView
	{
		int CategoryID { get; set; }
		string Name { get; set; }
		int CategoryTypeId { get; set; }
		string CategoryType { get; set; }
		string Description { get; set; }
		string ImageSmall { get; set; }
		string ImageMedium { get; set; }
		/// <summary>
		/// ParentID and SortOrder are nullable, so a category view can carry no parent and no sort
		/// position.
		/// </summary>
		int? ParentID { get; set; }
		int? SortOrder { get; set; }
		List<IAttributeModel> Attributes { get; set; }
	}
	public partial interface ICheckoutResult
	{
		bool Succeeded { get; set; }
		string ErrorMessage { get; set; }
		/// <summary>
		/// OrderID is nullable, so a result can exist with no order number. Succeeded and
		/// ErrorMessage travel alongside it.
		/// </summary>
		int? OrderID { get; set; }
		string PaymentTransactionID { get; set; }
		string Token { get; set; }
	}
	public partial interface ICoordinate
	{
		/// <summary>
		/// X and Y have getters only, so code that holds an ICoordinate cannot change the point.
		/// </summary>
		int X { get; }
		int Y { get; }
	}
	public partial interface IEntityListItem
	{
		int Key { get; set; }
		string Value { get; set; }
	}
	public partial interface IFilter
	{
		string Name { get; set; }
		string Value { get; set; }
		string ImageName { get; set; }
		/// <summary>
		/// The five Is flags are independent bools, and nothing in the interface makes them
		/// exclusive of one another.
		/// </summary>
		bool IsCategoryType { get; set; }
		bool IsProductAttribute { get; set; }
		bool IsCategoryAttribute { get; set; }
		bool IsParent { get; set; }
		bool IsChild { get; set; }
	}
	public partial interface IMeterResult
	{
		/// <summary>
		/// NumberOfReadings is declared beside the Below, InTarget and Above counts, but the
		/// interface does not require it to equal their sum.
		/// </summary>
		int Below { get; set; }
		int InTarget { get; set; }
		int Above { get; set; }
		int NumberOfReadings { get; set; }
		decimal Average { get; set; }
		decimal StandardDeviation { get; set; }
	}
	public partial interface IPageObject
	{
		int HeaterID { get; set; }
		string SourceDocument { get; set; }
		string Image { get; set; }
	}
	public partial interface IPagedSearchResult
	{
		/// <summary>
		/// IProductCatalogSearchResult inherits these two members and adds its products list to
		/// them.
		/// </summary>
		int totalRowCount { get; set; }
		int startIndex { get; set; }
	}
	public partial interface IPatientHCPForMobile
	{
		bool IsPrimary { get; set; }
		string Name { get; set; }
		int ID { get; set; }
	}
	public partial interface IPriceRange
	{
		/// <summary>
		/// Both bounds are nullable, so either end of a range can be left null.
		/// </summary>
		decimal? min { get; set; }
		decimal? max { get; set; }
	}
	public partial interface IProductCatalogItem
	{
		int id { get; set; }
		string name { get; set; }
		string customKey { get; set; }
		string seoUrl { get; set; }
		string shortDescription { get; set; }
		string metaKeyWords { get; set; }
		string metaDescription { get; set; }
		string pageTitle { get; set; }
		string description { get; set; }
		int? SortOrder { get; set; }
		bool inWishList { get; set; }
		/// <summary>
		/// stockQuantity is a nullable decimal, and allowBackOrder and isUnlimitedStock are
		/// separate plain bools beside it.
		/// </summary>
		decimal? stockQuantity { get; set; }
		bool allowBackOrder { get; set; }
		bool isUnlimitedStock { get; set; }
		/// <summary>
		/// unitPrice cannot be null, while salePrice and discountedPrice can.
		/// </summary>
		decimal unitPrice { get; set; }
		decimal? salePrice { get; set; }
		decimal? discountedPrice { get; set; }
		decimal? VariationsSum { get; set; }
		string UnitOfMeasure { get; set; }
		decimal? KitBaseQuantityPriceMultiplier { get; set; }
		bool? hasAssociatedProducts { get; set; }
		List<IProductPricePointModel> ProductPricePoints { get; set; }
		List<IFileModel> images { get; set; }
		List<IDiscountModel> availableDiscounts { get; set; }
		List<IProductCatalogItemAttribute> attributes { get; set; }
	}
	public partial interface IProductCatalogItemAttribute
	{
		int attributeID { get; set; }
		string name { get; set; }
		string typeName { get; set; }
		string value { get; set; }
		int valueID { get; set; }
	}
	public partial interface IProductCatalogMetadata
	{
		/// <summary>
		/// Each string key maps to its own inner dictionary from int keys to int values.
		/// </summary>
		Dictionary<string, Dictionary<int, int>> controls { get; set; }
	}
	public partial interface IProductCatalogSearchRequest
	{
		string PrimaryCategorySeoUrl { get; set; }
		List<int> SubCategoriesAny { get; set; }
		/// <summary>
		/// Each attribute name maps to a list of strings, so one name can carry several values.
		/// </summary>
		Dictionary<string, List<string>> FilterByAttributeValues { get; set; }
		string SearchKeywords { get; set; }
	}
	public partial interface IProductCatalogSearchResult : IPagedSearchResult
	{
		List<IProductCatalogItem> products { get; set; }
	}
	public partial interface IReport<TReportItemList> : IReportModel
	{
		/// <summary>
		/// The type of Results is fixed by TReportItemList. The interface also takes in every
		/// member of IReportModel.
		/// </summary>
		IPaging CurrentPaging { get; set; }
		int TotalNumberOfPages { get; set; }
		TReportItemList Results { get; set; }
	}
	public partial interface IResponseError
	{
		string Key { get; set; }
		string Summary { get; set; }
		string Details { get; set; }
	}
	public partial interface IResponseStatus
	{
		string Status { get; set; }
		List<IResponseError> Errors { get; set; }
	}
	public partial interface ISearchProductCatalog
	{
		string searchTerm { get; set; }
		string seoURL { get; set; }
		/// <summary>
		/// categories is a list of lists of ints, so the ids come grouped in two levels.
		/// </summary>
		List<List<int>> categories { get; set; }
		List<IPriceRange> priceRanges { get; set; }
		int? startRowIndex { get; set; }
		int? pageSize { get; set; }
		bool? ascending { get; set; }
		string order { get; set; }
		Dictionary<string, List<string>> attributes { get; set; }
	}
	public partial interface ISplitSalesOrderResult
	{
		bool Succeeded { get; set; }
		/// <summary>
		/// Messages is a list rather than a single string, so one result can report several texts.
		/// </summary>
		List<string> Messages { get; set; }
	}
}
