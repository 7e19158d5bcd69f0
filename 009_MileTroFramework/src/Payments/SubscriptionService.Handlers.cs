/*
 * Declares the subscription request types and the service that answers them through
 * Workflows.Subscriptions. Each request type can be reached on two route paths and is guarded by
 * the Authenticate attribute. List requests take an AccountID from the request or use the current
 * account's ID. All four list handlers call the same GetAllByAccountID and drop its page and count
 * outputs. Single lookups, create, update and deactivate pass straight to the workflow and cast
 * the result to SubscriptionModel where one is returned.
 */
using System;
using System.Diagnostics.Contracts;
using System.Linq;
using ServiceStack;
using MileTro.Interfaces.Workflow;
using MileTro.Interfaces.Models;
using MileTro.Models;

namespace MileTro.Framework.Payments
{
	/// <summary>
	/// Subscription Service
	/// </summary>
	[Authenticate]
	[Route("/Subscriptions", "GET", Summary = "Use to get all subscriptions within the system")]
	[Route("/Payments/Subscription/Subscriptions", "GET", Summary = "Use to get subscriptions.")]
	public class GetSubscriptions : IReturn<System.Collections.Generic.List<SubscriptionModel>>
	{
		/// <summary>
		/// Optional account filter, passed to the workflow as given; what a null value selects is
		/// decided there.
		/// </summary>
		public int? AccountID { get; set; }
	}

	[Authenticate]
	[Route("/Subscriptions/Listing", "GET", Summary = "Use to get subscriptions as listing (for dropdowns)")]
	[Route("/Payments/Subscription/Subscriptions/Listing", "GET", Summary = "Use to get subscriptions as a dropdown-appropriate listing.")]
	public class GetSubscriptionsAsListing : IReturn<System.Collections.Generic.List<SubscriptionModel>>
	{
		/// <summary>
		/// Same filter as GetSubscriptions, and the handler treats this request the same way.
		/// </summary>
		public int? AccountID { get; set; }
	}

	[Authenticate]
	[Route("/Account/Subscriptions", "GET", Summary = "Use to get subscriptions added to the current account")]
	[Route("/Payments/Subscription/Subscriptions/CurrentAccount", "GET", Summary = "Use to get subscriptions.")]
	public class GetCurrentAccountSubscriptions : IReturn<System.Collections.Generic.List<SubscriptionModel>>
	{
	}

	[Authenticate]
	[Route("/Account/Subscriptions/Listing", "GET", Summary = "Use to get subscriptions added to the current account (as lisitng for dropdowns)")]
	[Route("/Payments/Subscription/Subscriptions/CurrentAccount/Listing", "GET", Summary = "Use to get subscriptions as a dropdown-appropriate listing.")]
	public class GetCurrentAccountSubscriptionsAsListing : IReturn<System.Collections.Generic.List<SubscriptionModel>>
	{
	}

	/// <summary>
	/// Shares its path with UpdateSubscription; GET reads and POST updates.
	/// </summary>
	[Authenticate]
	[Route("/Subscriptions/{ID}", "GET", Summary = "Use to get subscription by id")]
	[Route("/Payments/Subscription/{ID}", "GET", Summary = "Use to get a specific subscription.")]
	public class GetSubscription : ImplementsID, IReturn<SubscriptionModel>
	{
	}

	[Authenticate]
	[Route("/Subscriptions/{Key}/Key", "GET", Summary = "Use to get subscription by key")]
	[Route("/Payments/Subscription/{Key}/Key", "GET", Summary = "Use to get a specific subscription.")]
	public class GetSubscriptionByKey : ImplementsKey, IReturn<SubscriptionModel>
	{
	}

	/// <summary>
	/// Reached by POST although it only reads, and answers with the ID as a nullable int.
	/// </summary>
	[Authenticate]
	[Route("/Subscriptions/Exists/{Key}", "POST", Summary = "Check if this key exists and return the id if it does (null if it does not)")]
	[Route("/Payments/Subscription/Exists/{Key}", "POST", Summary = "Check if this key exists and return the id if it does (null if it does not)")]
	public class CheckSubscriptionExistsByKey : ImplementsKey, IReturn<int?>
	{
	}

	[Authenticate]
	[Route("/Subscriptions/Create", "POST", Summary = "Use to create a new subscription, required if not in a package")]
	[Route("/Payments/Subscription/Create", "POST", Summary = "Use to create a new subscription.")]
	public class CreateSubscription : SubscriptionModel, IReturn<SubscriptionModel>
	{
	}

	[Authenticate]
	[Route("/Subscriptions/{ID}", "POST", Summary = "Use to create a new subscription, required if not in a package")]
	[Route("/Payments/Subscription/{ID}", "POST", Summary = "Use to update an existing subscription.")]
	public class UpdateSubscription : SubscriptionModel, IReturn<SubscriptionModel>
	{
	}

	/// <summary>
	/// Declares no IReturn type, though the handler below returns a bool.
	/// </summary>
	[Authenticate]
	[Route("/Subscriptions/{ID}/Deactivate", "POST", Summary = "Use to deactivate a subscription in the system")]
	[Route("/Payments/Subscription/{ID}/Deactivate", "POST", Summary = "Remove a specific subscription from the system")]
	public class DeactivateSubscription : ImplementsID
	{
	}

	public class SubscriptionService : MileTroServiceBase
	{
		/// <summary>
		/// Contract.Requires states that request must not be null. totalPages and totalCount are
		/// filled by the workflow but not returned, so the response is a plain list with no paging
		/// data.
		/// </summary>
		public System.Collections.Generic.List<SubscriptionModel> Any(GetSubscriptions request)
		{
			Contract.Requires<ArgumentNullException>(request != null, "request != null");
			int totalPages, totalCount;
			var items = Workflows.Subscriptions.GetAllByAccountID(request.AccountID, out totalPages, out totalCount);
			var listings = items.Cast<SubscriptionModel>().ToList();
			return listings;
		}

		/// <summary>
		/// Same body as the handler above, so the listing request and the full request return the
		/// same records.
		/// </summary>
		public System.Collections.Generic.List<SubscriptionModel> Any(GetSubscriptionsAsListing request)
		{
			Contract.Requires<ArgumentNullException>(request != null, "request != null");
			int totalPages, totalCount;
			var items = Workflows.Subscriptions.GetAllByAccountID(request.AccountID, out totalPages, out totalCount);
			var listings = items.Cast<SubscriptionModel>().ToList();
			return listings;
		}

		public System.Collections.Generic.List<SubscriptionModel> Any(GetCurrentAccountSubscriptions request)
		{
			int totalPages, totalCount;
			// With no current account, the null-conditional passes a null ID, the same value a
			// GetSubscriptions request without AccountID would send.
			var items = Workflows.Subscriptions.GetAllByAccountID(CurrentAccount?.ID, out totalPages, out totalCount);
			var listings = items.Cast<SubscriptionModel>().ToList();
			return listings;
		}

		public System.Collections.Generic.List<SubscriptionModel> Any(GetCurrentAccountSubscriptionsAsListing request)
		{
			int totalPages, totalCount;
			var items = Workflows.Subscriptions.GetAllByAccountID(CurrentAccount?.ID, out totalPages, out totalCount);
			var listings = items.Cast<SubscriptionModel>().ToList();
			return listings;
		}

		// Single
		public SubscriptionModel Any(GetSubscription request)
		{
			Contract.Requires<ArgumentNullException>(request != null, "request != null");
			// A null result from the workflow passes through the cast as null; a non-null result
			// of another type makes the cast throw.
			var item = Workflows.Subscriptions.Get(request.ID);
			return (SubscriptionModel)item;
		}

		public SubscriptionModel Any(GetSubscriptionByKey request)
		{
			Contract.Requires<ArgumentNullException>(request != null, "request != null");
			var item = Workflows.Subscriptions.Get(request.Key);
			return (SubscriptionModel)item;
		}

		public int? Any(CheckSubscriptionExistsByKey request)
		{
			Contract.Requires<ArgumentNullException>(request != null, "request != null");
			var item = Workflows.Subscriptions.CheckExistsByKey(request.Key);
			return item;
		}

		// Create
		public SubscriptionModel Any(CreateSubscription request)
		{
			Contract.Requires<ArgumentNullException>(request != null, "request != null");
			// The request itself is the model, since CreateSubscription inherits
			// SubscriptionModel.
			var item = Workflows.Subscriptions.Create(request);
			return (SubscriptionModel)item;
		}

		// Update
		public SubscriptionModel Any(UpdateSubscription request)
		{
			Contract.Requires<ArgumentNullException>(request != null, "request != null");
			var item = Workflows.Subscriptions.Update(request);
			return (SubscriptionModel)item;
		}

		// Deactivate
		public bool Any(DeactivateSubscription request)
		{
			Contract.Requires<ArgumentNullException>(request != null, "request != null");
			// Returns the workflow's bool for the ID taken from the route.
			var item = Workflows.Subscriptions.Deactivate(request.ID);
			return item;
		}
	}
}
