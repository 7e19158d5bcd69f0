using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using MileTro.Interfaces.Providers;
using MileTro.Interfaces.Workflow;
using MileTro.Models;
using StructureMap;
using DataModel = MileTro.DataModel;
using M = MileTro.Models;

namespace MileTro.Workflow
{
	/// <summary>
	/// A workflow that handles email queue related actions.
	/// </summary>
	public partial class EmailQueueWorkflow
	{
		/// <summary>
		/// Standard constructor
		/// </summary>
		public EmailQueueWorkflow()
		{
			EmailStatusWorkflow = RegistryLoader.ContainerInstance.GetInstance<IEmailStatusWorkflow>();
			EmailTemplateWorkflow = RegistryLoader.ContainerInstance.GetInstance<IEmailTemplateWorkflow>();
			EmailTypeWorkflow = RegistryLoader.ContainerInstance.GetInstance<IEmailTypeWorkflow>();
		}

		/// <summary>
		/// Constructor that allows a passed in entity framework context.
		/// </summary>
		public EmailQueueWorkflow(IMileTroEntities context, IEmailStatusWorkflow emailStatusWorkflow, IEmailTemplateWorkflow emailTemplateWorkflow, IEmailTypeWorkflow emailTypeWorkflow)
		: base(context)
		{
			EmailStatusWorkflow = emailStatusWorkflow;
			EmailTemplateWorkflow = emailTemplateWorkflow;
			EmailTypeWorkflow = emailTypeWorkflow;
		}

		/// <summary>
		/// Constructor that allows a passed in entity framework context, and an alternative one for the cache.
		/// </summary>
		public EmailQueueWorkflow(IMileTroEntities context, IMileTroEntities altContext, IEmailStatusWorkflow emailStatusWorkflow, IEmailTemplateWorkflow emailTemplateWorkflow, IEmailTypeWorkflow emailTypeWorkflow)
		: base(context, altContext)
		{
			EmailStatusWorkflow = emailStatusWorkflow;
			EmailTemplateWorkflow = emailTemplateWorkflow;
			EmailTypeWorkflow = emailTypeWorkflow;
		}
	}
}
