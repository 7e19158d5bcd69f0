/*
 * Declares the ServiceStack GET request that lists subscription types using the shared type search
 * fields, and returns the results one page at a time.
 */
#region

using ServiceStack;
using MileTro.Interfaces.Models;
using MileTro.Models;

#endregion

namespace MileTro.Framework.Payments
{
	#region Requests

	#region Get

	[Route( "/Payments/SubscriptionTypes/", "GET", Summary = "Use to get a list of subscription types" )]
	public class GetSubscriptionTypes : TypeSearchModel, IReturn<SubscriptionTypePagedResults>
	{ }

	#endregion

	#endregion
}
