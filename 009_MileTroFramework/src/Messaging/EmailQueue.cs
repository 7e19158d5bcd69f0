/*
 * Exposes email-queue operations as authenticated ServiceStack endpoints. Each request class binds
 * a route and verb to its properties. The matching Any method in EmailQueueService hands the
 * request straight to Workflows.EmailQueues and returns the result as is, or cast to
 * EmailQueueModel. Besides reads, creation and removal, callers can dequeue one email by ID or by
 * key, and can configure, start and stop a batch timer, all through the same workflow object.
 */
using ServiceStack;
using MileTro.Interfaces.Models;
using MileTro.Models;

namespace MileTro.Framework.Messaging
{
	#region Data Access
	/// <summary>
	/// The {ID} path segment fills the ID inherited from ImplementsID, and the bool response is
	/// whatever the workflow's DequeueEmail reports.
	/// </summary>
	[Authenticate]
	[Route("/Messaging/EmailQueue/{ID}/DequeueEmail", "POST", Summary = "Use to create an email queue")]
	public class DequeueEmail : ImplementsID, IReturn<bool> { }

	[Authenticate]
	[Route("/Messaging/EmailQueue/DequeueEmail/{Key}/ByKey", "POST", Summary = "Use to create an email queue")]
	public class DequeueEmailByKey : ImplementsKey, IReturn<bool> { }
	#endregion

	#region CrUD
	[Authenticate]
	[Route("/Messaging/EmailQueue/Create", "POST", Summary = "Use to create an email queue")]
	public class CreateEmailQueue : EmailQueueModel, IReturn<EmailQueueModel> { }

	/// <summary>
	/// This shares the POST verb with the Create route. ServiceStack ranks the literal Create
	/// segment above the {ID} variable, so a POST to /Create is routed to CreateEmailQueue.
	/// </summary>
	[Authenticate]
	[Route("/Messaging/EmailQueue/{ID}", "POST", Summary = "Use to update an email queue")]
	public class UpdateEmailQueue : EmailQueueModel, IReturn<EmailQueueModel> { }

	[Authenticate]
	[Route("/Messaging/EmailQueue/{ID}/Deactivate", "POST", Summary = "Use to deactivate (soft delete) an email queue")]
	public class DeactivateEmailQueue : ImplementsID, IReturn<bool> { }

	[Authenticate]
	[Route("/Messaging/EmailQueue/{Key}/Deactivate/ByKey", "POST", Summary = "Use to deactivate (soft delete) an email queue")]
	public class DeactivateEmailQueueByKey : ImplementsKey, IReturn<bool> { }

	[Authenticate]
	[Route("/Messaging/EmailQueue/{ID}/Delete", "POST", Summary = "Use to remove (hard delete) an email queue")]
	public class DeleteEmailQueue : ImplementsID, IReturn<bool> { }

	[Authenticate]
	[Route("/Messaging/EmailQueue/{Key}/Delete/ByKey", "POST", Summary = "Use to remove (hard delete) an email queue")]
	public class DeleteEmailQueueByKey : ImplementsKey, IReturn<bool> { }

	/// <summary>
	/// Both values arrive as path segments on a GET. For example, /Messaging/EmailQueue/60000/25
	/// sets Milliseconds to 60000 and BatchSize to 25, which are then passed on to the workflow.
	/// </summary>
	[Authenticate]
	[Route("/Messaging/EmailQueue/{Milliseconds}/{BatchSize}", "GET", Summary = "")]
	public class SetupEmailBatchTimer : IReturn<bool>
	{
		[ApiMember(Name = "Milliseconds", ParameterType = "path", DataType = "int", IsRequired = true, Description = "The number of milliseconds between batch runs")]
		public int Milliseconds { get; set; }

		[ApiMember(Name = "BatchSize", ParameterType = "path", DataType = "int", IsRequired = true, Description = "The size of the batch to run (will run up to this many emails)")]
		public int BatchSize { get; set; }
	} // end SetupEmailBatchTimer

	[Authenticate]
	[Route("/Messaging/EmailQueue/StartTimer", "GET", Summary = "")]
	public class StartEmailBatchTimer : IReturn<bool> { }

	[Authenticate]
	[Route("/Messaging/EmailQueue/StopTimer", "GET", Summary = "")]
	public class StopEmailBatchTimer : IReturn<bool> { }
	#endregion

	public class EmailQueueService : MileTroServiceBase
	{
		#region Get

		public EmailQueuePagedResults Any(GetEmailQueues request)
		{
			// The false flag asks for full results, while the listing handler below passes true
			// for the reduced dropdown form.
			return GetPagedResults(request, false);
		}

		public EmailQueuePagedResults Any(GetEmailQueuesAsListing request)
		{
			return GetPagedResults(request, true);
		}

		public EmailQueueModel Any(GetEmailQueue request)
		{
			// The explicit cast throws InvalidCastException if the workflow returns an object that
			// is not an EmailQueueModel. A null result passes through as null.
			return (EmailQueueModel)Workflows.EmailQueues.Get(request.ID);
		}

		public EmailQueueModel Any(GetEmailQueueByKey request)
		{
			return (EmailQueueModel)Workflows.EmailQueues.Get(request.Key);
		}

		public int? Any(CheckEmailQueueExistsByKey request)
		{
			return Workflows.EmailQueues.CheckExistsByKey(request.Key);
		}
		#endregion

		#region Data Mamanagement

		public EmailQueueModel Any(AddEmailToQueue request)
		{
			return (EmailQueueModel)Workflows.EmailQueues.AddEmailToQueue(request);
		}

		#endregion

		#region CrUD

		public EmailQueueModel Any(CreateEmailQueue request)
		{
			return (EmailQueueModel)Workflows.EmailQueues.Create(request);
		}

		public EmailQueueModel Any(UpdateEmailQueue request)
		{
			return (EmailQueueModel)Workflows.EmailQueues.Update(request);
		}

		public bool Any(DequeueEmail request)
		{
			// The named argument selects the ID form of the workflow's DequeueEmail. The by-key
			// handler below passes key instead.
			return Workflows.EmailQueues.DequeueEmail(id: request.ID);
		}

		public bool Any(DequeueEmailByKey request)
		{
			return Workflows.EmailQueues.DequeueEmail(key: request.Key);
		}

		public bool Any(SetupEmailBatchTimer request)
		{
			// Milliseconds and BatchSize are forwarded by name, so reordering the workflow's
			// parameters would not swap them.
			return Workflows.EmailQueues.SetupEmailBatchTimer(milliseconds: request.Milliseconds, batchSize: request.BatchSize);
		}

		public bool Any(StartEmailBatchTimer request)
		{
			return Workflows.EmailQueues.StartEmailBatchTimer();
		}

		public bool Any(StopEmailBatchTimer request)
		{
			return Workflows.EmailQueues.StopEmailBatchTimer();
		}

		public bool Any(DeactivateEmailQueue request)
		{
			return Workflows.EmailQueues.Deactivate(request.ID);
		}

		public bool Any(DeactivateEmailQueueByKey request)
		{
			return Workflows.EmailQueues.Deactivate(request.Key);
		}

		public bool Any(DeleteEmailQueue request)
		{
			return Workflows.EmailQueues.Delete(request.ID);
		}

		public bool Any(DeleteEmailQueueByKey request)
		{
			return Workflows.EmailQueues.Delete(request.Key);
		}
		#endregion
	}
}
