/*
 * Request DTOs for reading product association types: two GET searches built on TypeSearchModel, a
 * POST that requires the named credentials auth provider and returns a plain List<TypeModel>, and
 * a GET by route ID.
 */
using MileTro.Models;
using ServiceStack;
using System.Collections.Generic;

namespace MileTro.Framework.Products
{
	[Route("/Products/ProductAssociationTypes/", "GET", Summary = "Use to get a list of product association types")]
	public class GetProductAssociationTypes : TypeSearchModel, IReturn<ProductAssociationTypePagedResults>
	{
	}

	/// <summary>
	/// Shares the same search fields and paged result type as the full search, but is routed
	/// separately for dropdown listings.
	/// </summary>
	[Route("/Products/ProductAssociationTypes/Listing", "GET", Summary = "Use to get a list of product association types as a listing only (for dropdowns)")]
	public class GetProductAssociationTypesAsListing : TypeSearchModel, IReturn<ProductAssociationTypePagedResults>
	{
	}

	/// <summary>
	/// Unlike the GET routes above, this one requires authentication through the named provider and
	/// returns an unpaged list.
	/// </summary>
	[Authenticate("DalrafenConnectCredentialsAuthProvider")]
	[Route("/Products/ProductAssociationTypes/ForConnect", "POST", Summary = "Get All Accounts")]
	public class GetProductAssociationTypesForConnect : TypeSearchModel, IReturn<List<TypeModel>>
	{
	}

	[Route("/Products/ProductAssociationType/{ID}", "GET", Summary = "Use to get a specific product association type")]
	public class GetProductAssociationType : ImplementsID, IReturn<TypeModel>
	{
	}
}
