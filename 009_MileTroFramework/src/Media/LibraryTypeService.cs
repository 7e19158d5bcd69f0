/*
 * Declares the ServiceStack request DTOs and the paged reply type for library types. Each class
 * ties a route and HTTP verb to a request shape, and its IReturn type fixes what a typed client
 * gets back. Lookups and state changes come in pairs, one by numeric ID and one by custom Key.
 * Every create, update, deactivate, reactivate and delete route carries [Authenticate], so it
 * needs a signed-in session.
 */
using System.Collections.Generic;
using System.Linq;
using MileTro.Interfaces.Models;
using MileTro.Models;
using ServiceStack;

namespace MileTro.Framework.Media
{
	#region Services

	/// <summary>
	/// The plain and Listing searches take the same TypeSearchModel filters and return the same
	/// paged reply; only the path tells them apart.
	/// </summary>
	[Route("/Media/LibraryTypes/", "GET", Summary = @"Use to get a list of library types")]
	public class GetLibraryTypes : TypeSearchModel, IReturn<LibraryTypePagedResults>
	{
	}

	[Route("/Media/LibraryTypes/Listing", "GET", Summary = @"Use to get a list of library types as a listing only (for dropdowns)")]
	public class GetLibraryTypesAsListing : TypeSearchModel, IReturn<LibraryTypePagedResults>
	{
	}

	/// <summary>
	/// Only the named credentials provider satisfies this attribute, and unlike the other searches
	/// this route is a POST that replies with a bare list rather than a paged result.
	/// </summary>
	[Authenticate("DalrafenConnectCredentialsAuthProvider")]
	[Route("/Media/LibraryTypes/ForConnect", "POST", Summary = "Get All Accounts")]
	public class GetLibraryTypesForConnect : TypeSearchModel, IReturn<List<TypeModel>>
	{
	}

	[Route("/Media/LibraryType/{ID}", "GET", Summary = @"Use to get a specific library type")]
	public class GetLibraryType : ImplementsID, IReturn<TypeModel>
	{
	}

	[Route("/Media/LibraryType/{Key}/Key", "GET", Summary = @"Use to get a specific library type by the custom key")]
	public class GetLibraryTypeByKey : ImplementsKey, IReturn<TypeModel>
	{
	}

	/// <summary>
	/// The nullable int reply lets an unknown key come back as null instead of as an error.
	/// </summary>
	[Route("/Media/Exists/{Key}", "POST", Summary = @"Check if this key exists and return the id if it does (null if it does not)")]
	public class CheckLibraryTypeExistsByKey : ImplementsKey, IReturn<int?>
	{
	}

	[Authenticate]
	[Route("/Media/LibraryType/Create", "POST", Summary = @"Use to create a new library type")]
	public class CreateLibraryType : TypeModel, IReturn<TypeModel>
	{
	}

	/// <summary>
	/// This shares its path with GetLibraryType, so only the POST verb sends a request here, with
	/// the full TypeModel in the body.
	/// </summary>
	[Authenticate]
	[Route("/Media/LibraryType/{ID}", "POST", Summary = @"Use to create a new library type")]
	public class UpdateLibraryType : TypeModel, IReturn<TypeModel>
	{
	}

	[Authenticate]
	[Route("/Media/LibraryType/{ID}/Deactivate", "POST", Summary = @"Deactivate a specific library type from the system [Soft-Delete]")]
	public class DeactivateLibraryType : ImplementsID, IReturn<bool>
	{
	}

	[Authenticate]
	[Route("/Media/LibraryType/{Key}/Deactivate/Key", "POST", Summary = @"Deactivate a specific library type from the system [Soft-Delete]")]
	public class DeactivateLibraryTypeByKey : ImplementsKey, IReturn<bool>
	{
	}

	[Authenticate]
	[Route("/Media/LibraryType/{ID}/Reactivate", "POST", Summary = @"Reactivate a specific library type from the system [Restore from Soft-Delete]")]
	public class ReactivateLibraryType : ImplementsID, IReturn<bool>
	{
	}

	[Authenticate]
	[Route("/Media/LibraryType/{Key}/Reactivate/Key", "POST", Summary = @"Reactivate a specific library type from the system [Restore from Soft-Delete]")]
	public class ReactivateLibraryTypeByKey : ImplementsKey, IReturn<bool>
	{
	}

	[Authenticate]
	[Route("/Media/LibraryType/{ID}/Delete", "POST", Summary = @"Removes a specific library type from the system [Hard-Delete]")]
	public class DeleteLibraryType : ImplementsID, IReturn<bool>
	{
	}	

	[Authenticate]
	[Route("/Media/LibraryType/{Key}/Delete/Key", "POST", Summary = @"Removed a specific library type from the system [Hard-Delete]")]
	public class DeleteLibraryTypeByKey : ImplementsKey, IReturn<bool>
	{
	}	

	#endregion Services

	#region Responses

	/// <summary>
	/// Closes PagedResults over TypeModel so that the search routes can name a concrete reply type
	/// in IReturn.
	/// </summary>
	public class LibraryTypePagedResults : PagedResults<TypeModel>
	{
	}

	#endregion Responses
}
