/*
 * Declares ServiceStack routes for email types. These cover unauthenticated lookups and listings,
 * a list restricted to a named auth provider, an existence check and an authenticated create, each
 * request typed by IReturn to its response.
 */
using ServiceStack;
using System.Collections.Generic;
using MileTro.Interfaces.Models;
using MileTro.Models;

namespace MileTro.Framework.Messaging
{
	#region Data Access

	[Route("/Messaging/EmailTypes/", "GET", Summary = "Use to get a list of email types")]
	public class GetEmailTypes : TypeSearchModel, IReturn<EmailTypePagedResults> { }

	[Route("/Messaging/EmailTypes/Listing", "GET", Summary = "Use to get a list of email types as a listing only (for dropdowns)")]
	public class GetEmailTypesAsListing : TypeSearchModel, IReturn<EmailTypePagedResults> { }

	/// <summary>
	/// Requires the auth provider named in the attribute and returns a bare List&lt;TypeModel&gt;,
	/// not the paged wrapper.
	/// </summary>
	[Authenticate("DalrafenConnectCredentialsAuthProvider")]
	[Route("/Messaging/EmailTypes/ForConnect", "POST", Summary = "Get All Accounts")]
	public class GetEmailTypesForConnect : TypeSearchModel, IReturn<List<TypeModel>> { }

	[Route("/Messaging/EmailType/{ID}", "GET", Summary = "Use to get a specific email type")]
	public class GetEmailType : ImplementsID, IReturn<TypeModel> { }

	[Route("/Messaging/EmailType/{Key}/Key", "GET", Summary = "Use to get a specific email type by the custom key")]
	public class GetEmailTypeByKey : ImplementsKey, IReturn<TypeModel> { }

	[Route("/Messaging/EmailType/Exists/{Key}", "POST", Summary = "Check if this key exists and return the id if it does (null if it does not)")]
	public class CheckEmailTypeExistsByKey : ImplementsKey, IReturn<int?> { }

	#endregion

	#region CrUD

	/// <summary>
	/// Inherits every TypeModel field, so the posted body is the new type's data, and the response
	/// is the created TypeModel.
	/// </summary>
	[Authenticate]
	[Route("/Messaging/EmailType/Create", "POST", Summary = "Use to create a new email type")]
	public class CreateEmailType : TypeModel, IReturn<TypeModel> { }

	#endregion
}
