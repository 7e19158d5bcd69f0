using System;
using System.ComponentModel;
using System.Configuration;
using System.Data.Entity;
using System.Diagnostics.Contracts;
using System.Linq;
using System.Net.Mail;
using MileTro.DataModel;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using MileTro.Interfaces.Workflow;
using MileTro.Mapper;
using MileTro.Models;
using MileTro.Searching;
using LinqKit;

namespace MileTro.Workflow
{
	/// <summary>
	/// A workflow that handles email queue related actions.
	/// </summary>
	public partial class EmailQueueWorkflow : WorkflowForBases<IEmailQueueModel, IEmailQueueSearchModel, IEmailQueue, EmailQueue>, IEmailQueueWorkflow
	{
		private IEmailTemplateWorkflow EmailTemplateWorkflow { get; }
		private IEmailStatusWorkflow EmailStatusWorkflow { get; }
		private IEmailTypeWorkflow EmailTypeWorkflow { get; }

		protected override IQueryable<EmailQueue> FilterQueryByModelExtension(IQueryable<EmailQueue> query, IEmailQueueSearchModel search) => base.FilterQueryByModelExtension(query, search)
																																		.FilterEmailQueuesByHasError(search.HasError)
																																		.FilterEmailQueuesByIsHtml(search.IsHtml)
																																		.FilterByHaveATypeSearchModel(search)
																																		.FilterByHaveAStatusSearchModel(search)
																																		.FilterEmailQueuesByTemplateID(search.TemplateID)
																																		.FilterEmailQueuesByAddressFrom(search.AddressFrom)
																																		.FilterEmailQueuesByAddressesToAndCCAndBCC(search.AddressesTo)
																																		.FilterEmailQueuesBySubject(search.Subject)
																																		.FilterEmailQueuesByBody(search.Body);

		protected override void AssignAdditionalProperties(IEmailQueue entity, IEmailQueueModel model, DateTime timestamp)
		{
			base.AssignAdditionalProperties(entity, model, timestamp);
			entity.AddressFrom = model.AddressFrom;
			entity.AddressesTo = model.AddressesTo;
			entity.AddressesCc = model.AddressesCc;
			entity.AddressesBcc = model.AddressesBcc;
			entity.Subject = model.Subject;
			entity.Body = model.Body;
			entity.Attempts = model.Attempts;
			entity.HasError = model.HasError;
			entity.IsHtml = model.IsHtml;

			RelateStatus(entity, model, timestamp);
			RelateType(entity, model, timestamp);
			RelateTemplate(entity, model, timestamp);
		}

		private void RelateStatus(IHaveAStatusBase entity, IEmailQueueModel model, DateTime timestamp)
		{
			if (EmailStatusWorkflow.Cache.Any() == false)
			{
				EmailStatusWorkflow.Create(new StatusModel
				{
					Active = true,
					CreatedDate = timestamp,
					CustomKey = "Unprocessed",
					Name = "Unprocessed"
				});
				EmailStatusWorkflow.Create(new StatusModel
				{
					Active = true,
					CreatedDate = timestamp,
					CustomKey = "Processing",
					Name = "Processing"
				});
				EmailStatusWorkflow.Create(new StatusModel
				{
					Active = true,
					CreatedDate = timestamp,
					CustomKey = "Processed",
					Name = "Processed"
				});
			}

			var status = EmailStatusWorkflow.ResolveWithAutoGenerate(model.StatusID, model.Status)
				?? EmailStatusWorkflow.Cache.First(x => x.Name == "Unprocessed");

			if (status.ID.HasValue)
				entity.StatusID = status.ID.Value;
		}

		private void RelateType(IHaveATypeBase entity, IEmailQueueModel model, DateTime timestamp)
		{
			if (EmailTypeWorkflow.Cache.Any() == false)
			{
				EmailTypeWorkflow.Create(new TypeModel
				{
					Active = true,
					CreatedDate = timestamp,
					CustomKey = "General",
					Name = "General"
				});
			}

			var type = EmailTypeWorkflow.ResolveWithAutoGenerate(model.TypeID, model.Type)
				?? EmailTypeWorkflow.Cache.First(x => x.Name == "General");

			if (type.ID.HasValue)
				entity.TypeID = type.ID.Value;
		}

		private void RelateTemplate(IEmailQueue entity, IEmailQueueModel model, DateTime timestamp)
		{
			if (EmailTemplateWorkflow.Cache.Any() == false)
			{
				EmailTemplateWorkflow.Create(new EmailTemplateModel
				{
					Active = true,
					CreatedDate = timestamp,
					CustomKey = "General",
					Name = "General",
					Subject = "{{Subject}}",
					Body = "{{Body}}"
				});
			}

			var template = EmailTemplateWorkflow.Resolve(model.EmailTemplateID, model.EmailTemplate?.CustomKey, model.EmailTemplate?.Name)
				?? EmailTemplateWorkflow.Cache.First(x => x.Name == "General");

			if (template.ID.HasValue)
				entity.EmailTemplateID = template.ID.Value;
		}

		/// <summary>
		/// Adds an email to the queue.
		/// </summary>
		/// <param name="model">The email to queue.</param>
		/// <returns>The queued email object.</returns>
		public IEmailQueueModel AddEmailToQueue(IEmailQueueModel model)
		{
			return Create(model);
		}

		/// <summary>
		/// This will update the email status of the matching email queue item from the given identifier to that of the 'Processed' status identifier.
		/// </summary>
		/// <param name="id">The email queue identifier.</param>
		/// <returns>'True' if successful; 'False' if the email does not match any existing email queue items.</returns>
		public bool DequeueEmail(int id)
		{
			// preconditions
			Contract.Requires<ArgumentOutOfRangeException>(id > 0 && id != int.MaxValue);

			var ret = DequeueEmail(Get(id));

			return ret;
		}

		/// <summary>
		/// This will update the email status of the matching email queue item from the given key to that of the 'Processed' status identifier.
		/// </summary>
		/// <param name="key">The email queue key.</param>
		/// <returns>'True' if successful; 'False' if the email does not match any existing email queue items.</returns>
		public bool DequeueEmail(string key)
		{
			// preconditions
			Contract.Requires<ArgumentNullException>(!string.IsNullOrWhiteSpace(key));

			var ret = DequeueEmail(Get(key));

			return ret;
		}

		/// <summary>
		/// This will update the email status of the matching email queue item from the given identifier to that of the 'Processed' status identifier.
		/// </summary>
		/// <param name="model">The email queue model.</param>
		/// <returns>'True' if successful; 'False' if the email does not match any existing email queue items.</returns>
		bool DequeueEmail(IEmailQueueModel model)
		{
			if (model == null)
				return true;

			if (model.Status.Name == "Processed")
				return true;

			if (EmailStatusWorkflow.Cache.All(x => x.Name != "Processed"))
				EmailStatusWorkflow.Create(new StatusModel {Active = true, CreatedDate = DateExtensions.GenDateTime, Name = "Processed", CustomKey = "Processed"});

			var processedStatus = EmailStatusWorkflow.Cache.First(x => x.Active && x.Name == "Processed");

			model.StatusID = processedStatus.ID.Value;

			Update(model);

			return true;
		}

		/// <summary>
		/// This will process a batch of email queue items.
		/// </summary>
		/// <param name="batchSize">The size of the batch.</param>
		/// <returns>'True' if successful; otherwise 'false'.</returns>
		bool ProcessAnEmailBatch(int batchSize)
		{
			Contract.Requires<ArgumentOutOfRangeException>(batchSize > 0 && batchSize <= 10000);

			if (isProcessingAnEmailBatch)
				return false;

			isProcessingAnEmailBatch = true;

			var processedStatusID = EmailStatusWorkflow.Cache.First(x => x.Active && x.Name == "Processed").ID ?? 4;

			var queue = GetDbSet().FilterByActive()
								  .FilterByExcludedStatusID(processedStatusID)
								  .OrderBy(x => x.CreatedDate)
								  .Take(batchSize);

			if (queue.Any() == false)
			{
				isProcessingAnEmailBatch = false;
				return false;
			}

			var now = DateExtensions.GenDateTime;

			foreach (var item in queue.ToList())
			{
				if (item.Attempts > MaxAttempts)
				{
					item.HasError = true;
					item.StatusID = processedStatusID;
					item.UpdatedDate = now;
					continue;
				}

				item.Attempts++;
				item.HasError = false;

				// one send at a time, each reported to the send-completed handler with its queue ID
				var smtp = new SmtpClient();
				try
				{
					var mail = new MailMessage(item.AddressFrom, item.AddressesTo, item.Subject, item.Body) { IsBodyHtml = item.IsHtml };
					if (!string.IsNullOrWhiteSpace(item.AddressesCc)) mail.CC.Add(item.AddressesCc);
					if (!string.IsNullOrWhiteSpace(item.AddressesBcc)) mail.Bcc.Add(item.AddressesBcc);

					smtp.Send(mail);
					SmtpClientSendCompleted(smtp, new AsyncCompletedEventArgs(null, false, item.ID));
				}
				catch (Exception ex)
				{
					SmtpClientSendCompleted(smtp, new AsyncCompletedEventArgs(ex, false, item.ID));
				}
				finally
				{
					smtp.Dispose();
				}
			}

			var ret = SavePrimaryUnitOfWork();

			isProcessingAnEmailBatch = false;

			return ret;
		}

		// updates the email status once sending has completed
		void SmtpClientSendCompleted(object sender, AsyncCompletedEventArgs e)
		{
			// retrieve the email queue ID
			var emailQueueID = (int) e.UserState;
			var emailQueue = GetEntity(emailQueueID);

			var processedStatusID = EmailStatusWorkflow.Cache.First(x => x.Active && x.Name == "Processed").ID ?? 4;
			var failedStatusID = EmailStatusWorkflow.Cache.First(x => x.Active && x.Name == "Processing").ID ?? 3;

			if (e.Cancelled)
			{
				emailQueue.StatusID = processedStatusID;
				emailQueue.HasError = true;
			}
			else if (e.Error != null)
			{
				emailQueue.StatusID = failedStatusID;
				emailQueue.HasError = true;
			}
			else
			{
				emailQueue.StatusID = processedStatusID;
				emailQueue.HasError = false;
			}

			SavePrimaryUnitOfWork();
		}

		private bool isProcessingAnEmailBatch;
		private static int? maxAttempts;
		private static int MaxAttempts
		{
			get
			{
				if (!maxAttempts.HasValue)
				{
					var maxAttemptsString = ConfigurationManager.AppSettings["System.Emails.MaxAttempts"];
					if (String.IsNullOrWhiteSpace(maxAttemptsString))
						maxAttemptsString = "3";

					maxAttempts = Int32.Parse(maxAttemptsString);
				}

				return maxAttempts.Value;
			}
		}
	}
}
