/*
 * Three category type searches sharing CategoryTypeSearchModel filters: a paged list, a paged
 * listing form for dropdowns, and a plain list variant. The plain list variant is restricted to
 * one named credentials auth provider instead of the default authentication.
 */
using MileTro.Models;
using ServiceStack;
using System.Collections.Generic;

namespace MileTro.Framework.Categories
{
	[Route("/Categories/CategoryTypes/", "GET", Summary = "Use to get a list of category types")]
	public class GetCategoryTypes : Models.CategoryTypeSearchModel, IReturn<CategoryTypePagedResults> { }

	[Route("/Categories/CategoryTypes/Listing", "GET", Summary = "Use to get a list of category types as a listing only (for dropdowns)")]
	public class GetCategoryTypesAsListing : Models.CategoryTypeSearchModel, IReturn<CategoryTypePagedResults> { }

	[Authenticate("DalrafenConnectCredentialsAuthProvider")]
	[Route("/Categories/CategoryTypes/ForConnect", "POST", Summary = "Get All Accounts")]
	public class GetCategoryTypesForConnect : Models.CategoryTypeSearchModel, IReturn<List<CategoryTypeModel>> { }
}
