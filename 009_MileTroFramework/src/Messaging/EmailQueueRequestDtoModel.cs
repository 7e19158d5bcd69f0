/*
 * Declares the ServiceStack request types for email queue endpoints; each route binds its URL and
 * body values onto the inherited model and names its response type through IReturn.
 */
using ServiceStack;
using MileTro.Models;

namespace MileTro.Framework.Messaging
{
	/// <summary>
	/// Authenticate with ApplyTo.All requires an authenticated session for every HTTP verb, and
	/// each request type in this file repeats it.
	/// </summary>
	[Authenticate(ApplyTo = ApplyTo.All)]
	[Route("/Messaging/EmailQueues", "GET", Summary = "Use to get email queues")]
	public class GetEmailQueues : EmailQueueSearchModel, IReturn<EmailQueuePagedResults> { }

	[Authenticate(ApplyTo = ApplyTo.All)]
	[Route("/Messaging/EmailQueues/Listing", "GET", Summary = "Use to get email queues as a limited list for dropdowns")]
	public class GetEmailQueuesAsListing : EmailQueueSearchModel, IReturn<EmailQueuePagedResults> { }

	[Authenticate(ApplyTo = ApplyTo.All)]
	[Route("/Messaging/EmailQueue/{ID}", "GET", Summary = "Use to get a specific email queue")]
	public class GetEmailQueue : ImplementsID, IReturn<EmailQueueModel> { }

	[Authenticate(ApplyTo = ApplyTo.All)]
	[Route("/Messaging/EmailQueue/{Key}/ByKey", "GET", Summary = "Use to get a specific email queue")]
	public class GetEmailQueueByKey : ImplementsKey, IReturn<EmailQueueModel> { }

	[Authenticate(ApplyTo = ApplyTo.All)]
	[Route("/Messaging/EmailQueue/{Key}/Exists/ByKey", "GET", Summary = "Use to get a specific email queue")]
	public class CheckEmailQueueExistsByKey : ImplementsKey, IReturn<int?> { }

	/// <summary>
	/// Inherits EmailQueueModel, so the posted fields bind directly onto the request and it can be
	/// handed on as the model itself.
	/// </summary>
	[Authenticate(ApplyTo = ApplyTo.All)]
	[Route("/Messaging/EmailQueue/AddEmailToQueue", "POST", Summary = "Use to create an email queue")]
	public class AddEmailToQueue : EmailQueueModel, IReturn<EmailQueueModel> { }
}
