namespace MileTro.Framework.Payments
{
	using System.Collections.Generic;
	using System.Diagnostics.Contracts;
	using System.Linq;
	using Interfaces.Models;
	using Models;
	using ServiceStack;

	/// <summary>
	/// Use to get a list of subscriptions
	/// </summary>
	[Authenticate]
	[Route("/Payments/Subscription/Subscriptions", "GET", Summary = "Use to get subscriptions.")]
	public class GetSubscriptions : SubscriptionSearchModel, IReturn<List<SubscriptionModel>>
	{
	}

	/// <summary>
	/// Use to get a list of subscriptions as a dropdown-appropriate listing
	/// </summary>
	[Authenticate]
	[Route("/Payments/Subscription/Subscriptions/Listing", "GET", Summary = "Use to get subscriptions as a dropdown-appropriate listing.")]
	public class GetSubscriptionsAsListing : SubscriptionSearchModel, IReturn<List<SubscriptionModel>>
	{
	}

	/// <summary>
	/// Use to get the subscriptions of the current account
	/// </summary>
	[Authenticate]
	[Route("/Payments/Subscription/Subscriptions/CurrentAccount", "GET", Summary = "Use to get subscriptions.")]
	public class GetCurrentAccountSubscriptions : SubscriptionSearchModel, IReturn<List<SubscriptionModel>>
	{
	}

	/// <summary>
	/// Use to get the subscriptions of the current account as a dropdown-appropriate listing
	/// </summary>
	[Authenticate]
	[Route("/Payments/Subscription/Subscriptions/CurrentAccount/Listing", "GET", Summary = "Use to get subscriptions as a dropdown-appropriate listing.")]
	public class GetCurrentAccountSubscriptionsAsListing : SubscriptionSearchModel, IReturn<List<SubscriptionModel>>
	{
	}

	/// <summary>
	/// Use to get a specific subscription
	/// </summary>
	[Authenticate]
	[Route("/Payments/Subscription/{ID}", "GET", Summary = "Use to get a specific subscription.")]
	public class GetSubscription : ImplementsID, IReturn<SubscriptionModel>
	{
	}

	/// <summary>
	/// Use to get a specific subscription by the custom key
	/// </summary>
	[Authenticate]
	[Route("/Payments/Subscription/{Key}/Key", "GET", Summary = "Use to get a specific subscription.")]
	public class GetSubscriptionByKey : ImplementsKey, IReturn<SubscriptionModel>
	{
	}

	/// <summary>
	/// Use to check if a custom key exists in the system (returns id of a qualifying entity if so).
	/// </summary>
	[Authenticate]
	[Route("/Payments/Subscription/Exists/{Key}", "POST", Summary = "Check if this key exists and return the id if it does (null if it does not)")]
	public class CheckSubscriptionExistsByKey : ImplementsKey, IReturn<int?>
	{
	}

	/// <summary>
	/// Use to create a subscription
	/// </summary>
	[Authenticate]
	[Route("/Payments/Subscription/Create", "POST", Summary = "Use to create a new subscription.")]
	public class CreateSubscription : SubscriptionModel, IReturn<SubscriptionModel>
	{
	}

	/// <summary>
	/// Use to update a subscription
	/// </summary>
	[Authenticate]
	[Route("/Payments/Subscription/{ID}", "POST", Summary = "Use to update an existing subscription.")]
	public class UpdateSubscription : SubscriptionModel, IReturn<SubscriptionModel>
	{
	}

	/// <summary>
	/// Use to deactivate a specific subscription
	/// </summary>
	[Authenticate]
	[Route("/Payments/Subscription/{ID}/Deactivate", "POST", Summary = "Remove a specific subscription from the system")]
	public class DeactivateSubscription : ImplementsID, IReturn<bool>
	{
	}
}
