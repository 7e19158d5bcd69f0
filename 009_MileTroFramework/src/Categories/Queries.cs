/*
 * Request types for reading categories: paged searches, lookups by ID or key, and a key-existence
 * check, each mapped to a ServiceStack route and reply type.
 */
using System.Collections.Generic;
using ServiceStack;
using MileTro.Models;

namespace MileTro.Framework.Categories
{
	[Route( "/Categories/", "POST",
		Summary = "Use to get categories" )]
	public class GetCategories : CategorySearchModel, IReturn<CategoryPagedResults>
	{
		/// <summary>
		/// The constructor sets the default, so a search that does not set DisregardParents gets
		/// true.
		/// </summary>
		public GetCategories()
		{
			DisregardParents = true;
		}
	}

	[Route( "/Category/Categories/Listing", "POST",
		Summary = "Use to get categories" )]
	public class GetCategoriesAsListing : CategorySearchModel, IReturn<CategoryPagedResults>
	{
		public GetCategoriesAsListing()
		{
			DisregardParents = true;
		}
	}

	/// <summary>
	/// Only callers authenticated through the named provider reach this route, and it returns a
	/// plain list rather than paged results.
	/// </summary>
	[Authenticate( "DalrafenConnectCredentialsAuthProvider" )]
	[Route( "/Categories/Connect", "POST",
		Summary = "Use to get categories" )]
	public class GetCategoriesForConnect : CategorySearchModel, IReturn<List<CategoryModel>>
	{
		public GetCategoriesForConnect()
		{
			DisregardParents = true;
		}
	}

	[Route( "/Category/{ID}", "GET",
		Summary = "Use to get a specific category" )]
	public class GetCategory : ImplementsID, IReturn<CategoryModel> { }

	[Route( "/Category/{Key}/Key", "GET",
		Summary = "Use to get a specific category by the custom key" )]
	public class GetCategoryByKey : ImplementsKey, IReturn<CategoryModel> { }

	/// <summary>
	/// Replies with the matching ID, or null when no category has the key.
	/// </summary>
	[Authenticate]
	[Route( "/Category/{Key}/Exists", "POST",
		Summary = "Check if this key exists and return the id if it does (null if it does not)" )]
	public class CheckCategoryExistsByKey : ImplementsKey, IReturn<int?> { }
}
