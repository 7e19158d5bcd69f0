/*
 * Serves email templates over authenticated ServiceStack routes, so every endpoint, reads
 * included, requires a session. The Any handlers in EmailTemplateService pass each request to
 * Workflows.EmailTemplates. List requests go through GetPagedResults with a flag choosing the full
 * or listing form. Single lookups and create/update results are cast to EmailTemplateModel, and
 * deactivate/delete return the workflow's bool.
 */
using ServiceStack;
using MileTro.Interfaces.Models;
using MileTro.Models;

namespace MileTro.Framework.Messaging
{
	#region Data Access

	[Authenticate]
	[Route("/Messaging/EmailTemplates", "GET", Summary = "Use to get email templates")]
	public class GetEmailTemplates : EmailTemplateSearchModel, IReturn<EmailTemplatePagedResults> { }

	[Authenticate]
	[Route("/Messaging/EmailTemplates/Listing", "GET", Summary = "Use to get email templates as a limited list for dropdowns")]
	public class GetEmailTemplatesAsListing : EmailTemplateSearchModel, IReturn<EmailTemplatePagedResults> { }

	[Authenticate]
	[Route("/Messaging/EmailTemplate/{ID}", "GET", Summary = "Use to get a specific email template")]
	public class GetEmailTemplate : ImplementsID, IReturn<EmailTemplateModel> { }

	[Authenticate]
	[Route("/Messaging/EmailTemplate/{Key}/ByKey", "GET", Summary = "Use to get a specific email template")]
	public class GetEmailTemplateByKey : ImplementsKey, IReturn<EmailTemplateModel> { }

	/// <summary>
	/// This is reached by GET with the key in the path, and the int? result holds a matching ID or
	/// no value.
	/// </summary>
	[Authenticate]
	[Route("/Messaging/EmailTemplate/{Key}/Exists/ByKey", "GET", Summary = "Use to get a specific email template")]
	public class CheckEmailTemplateExistsByKey : ImplementsKey, IReturn<int?> { }

	#endregion

	#region CrUD

	/// <summary>
	/// The request inherits every EmailTemplateModel field, so the whole posted body is handed to
	/// the workflow as the new template.
	/// </summary>
	[Authenticate]
	[Route("/Messaging/EmailTemplate/Create", "POST", Summary = "Use to create an email template")]
	public class CreateEmailTemplate : EmailTemplateModel, IReturn<EmailTemplateModel> { }

	/// <summary>
	/// Literal path segments outrank {ID} in ServiceStack's route matching, so POSTs to
	/// /EmailTemplate/Create reach CreateEmailTemplate, not this update.
	/// </summary>
	[Authenticate]
	[Route("/Messaging/EmailTemplate/{ID}", "POST", Summary = "Use to update an email template")]
	public class UpdateEmailTemplate : EmailTemplateModel, IReturn<EmailTemplateModel> { }

	/// <summary>
	/// Deactivate and Delete differ only in the workflow method called. The ID and Key forms differ
	/// only in which inherited property is sent.
	/// </summary>
	[Authenticate]
	[Route("/Messaging/EmailTemplate/{ID}/Deactivate", "POST", Summary = "Use to deactivate (soft delete) an email template")]
	public class DeactivateEmailTemplate : ImplementsID, IReturn<bool> { }

	[Authenticate]
	[Route("/Messaging/EmailTemplate/{Key}/Deactivate/ByKey", "POST", Summary = "Use to deactivate (soft delete) an email template")]
	public class DeactivateEmailTemplateByKey : ImplementsKey, IReturn<bool> { }

	[Authenticate]
	[Route("/Messaging/EmailTemplate/{ID}/Delete", "POST", Summary = "Use to remove (hard delete) an email template")]
	public class DeleteEmailTemplate : ImplementsID, IReturn<bool> { }

	[Authenticate]
	[Route("/Messaging/EmailTemplate/{Key}/Delete/ByKey", "POST", Summary = "Use to remove (hard delete) an email template")]
	public class DeleteEmailTemplateByKey : ImplementsKey, IReturn<bool> { }

	#endregion

	public class EmailTemplateService : MileTroServiceBase
	{
		#region Get

		public EmailTemplatePagedResults Any(GetEmailTemplates request)
		{
			return GetPagedResults(request, false);
		}

		public EmailTemplatePagedResults Any(GetEmailTemplatesAsListing request)
		{
			return GetPagedResults(request, true);
		}

		public EmailTemplateModel Any(GetEmailTemplate request)
		{
			// The cast yields null for a null result and throws InvalidCastException for any
			// object that is not an EmailTemplateModel.
			return (EmailTemplateModel)Workflows.EmailTemplates.Get(request.ID);
		}

		public EmailTemplateModel Any(GetEmailTemplateByKey request)
		{
			return (EmailTemplateModel)Workflows.EmailTemplates.Get(request.Key);
		}

		public int? Any(CheckEmailTemplateExistsByKey request)
		{
			return Workflows.EmailTemplates.CheckExistsByKey(request.Key);
		}

		#endregion

		#region CrUD

		public EmailTemplateModel Any(CreateEmailTemplate request)
		{
			// The request object itself is passed, so the workflow receives the
			// CreateEmailTemplate instance typed as its model base.
			return (EmailTemplateModel)Workflows.EmailTemplates.Create(request);
		}

		public EmailTemplateModel Any(UpdateEmailTemplate request)
		{
			return (EmailTemplateModel)Workflows.EmailTemplates.Update(request);
		}

		public bool Any(DeactivateEmailTemplate request)
		{
			return Workflows.EmailTemplates.Deactivate(request.ID);
		}

		public bool Any(DeactivateEmailTemplateByKey request)
		{
			return Workflows.EmailTemplates.Deactivate(request.Key);
		}

		public bool Any(DeleteEmailTemplate request)
		{
			return Workflows.EmailTemplates.Delete(request.ID);
		}

		public bool Any(DeleteEmailTemplateByKey request)
		{
			return Workflows.EmailTemplates.Delete(request.Key);
		}

		#endregion
	}
}
