using System.Collections.Generic;
using MileTro.Interfaces.Framework;
using MileTro.Models;

namespace MileTro.Framework
{
    /// <summary>
    /// Interface for generic paged result
    /// </summary>
    /// <typeparam name="TResultModel">Result models returned in paged results</typeparam>
    public abstract class PagedResults<TResultModel> : IPagedResults<TResultModel>
    {
        public int TotalPages { get; set; }
        public int CurrentPage { get; set; }
        public int TotalCount { get; set; }
        public int CurrentCount { get; set; }
        public List<TResultModel> Results { get; set; }
    }

    /// <summary>
    /// Paged attributes
    /// </summary>
    public class AttributePagedResults : PagedResults<AttributeModel> {}
    /// <summary>
    /// Paged types
    /// </summary>
    public class TypePagedResults : PagedResults<TypeModel> {}
    /// <summary>
    /// Paged statuses
    /// </summary>
    public class StatusPagedResults : PagedResults<StatusModel> {}

    /// <summary>
    /// Paged SalesItemBases
    /// </summary>
    public class SalesItemBasePagedResults : PagedResults<SalesItemBaseModel> {}
    /// <summary>
    /// Paged SalesItemVariations
    /// </summary>
    public class SalesItemVariationPagedResults : PagedResults<SalesItemVariationModel> {}
    /// <summary>
    /// Paged files
    /// </summary>
    public class FilePagedResults : PagedResults<FileModel> { }

    /// <summary>
    /// Paged discounts
    /// </summary>
    public class DiscountPagedResults : PagedResults<DiscountModel> {}

    /// <summary>
    /// Paged contacts
    /// </summary>
    public class ContactPagedResults : PagedResults<ContactModel> {}
    /// <summary>
    /// Paged accounts
    /// </summary>
    public class AccountPagedResults : PagedResults<AccountModel> {}
    /// <summary>
    /// Paged account addresses
    /// </summary>
    public class AccountAddressPagedResults : PagedResults<AccountAddressModel> {}
    /// <summary>
    /// Paged account price points
    /// </summary>
    public class AccountPricePointPagedResults : PagedResults<AccountPricePointModel> {}
    /// <summary>
    /// Paged account terms
    /// </summary>
    public class AccountTermPagedResults : PagedResults<AccountTermModel> {}
    /// <summary>
    /// Paged account users
    /// </summary>
    public class AccountUserPagedResults : PagedResults<AccountUserModel> {}

    /// <summary>
    /// Paged categories
    /// </summary>
    public class CategoryPagedResults : PagedResults<CategoryModel> {}
    /// <summary>
    /// Paged category types
    /// </summary>
    public class CategoryTypePagedResults : PagedResults<CategoryTypeModel> {}
}
