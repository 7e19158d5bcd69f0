/*
 * Gives a generic workflow base what it needs for email templates: the entity set to query, how to
 * copy a model's subject and body onto an entity, and how to narrow a search by subject and body.
 * The base class calls these overrides and uses the mapper delegates to turn entities into models.
 * Each override calls its base version first, so shared nameable fields are handled before the
 * template's own.
 */
using System;
using System.Linq;
using MileTro.DataModel;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using MileTro.Interfaces.Providers;
using MileTro.Interfaces.Workflow;
using MileTro.Mapper;
using MileTro.Searching;
using System.Data.Entity;

namespace MileTro.Workflow
{
	/// <summary>
	/// Handles logic related to email template functionality
	/// </summary>
	public class EmailTemplateWorkflow : WorkflowForNameableBases<IEmailTemplateModel, IEmailTemplateSearchModel, IEmailTemplate, EmailTemplate>, IEmailTemplateWorkflow
	{
		///<inheritdoc/>
		protected override void AssignAdditionalProperties(IEmailTemplate entity, IEmailTemplateModel model, DateTime timestamp)
		{
			// Runs first so the fields common to nameable records are set before Body and Subject.
			base.AssignAdditionalProperties(entity, model, timestamp);

			// Body and Subject are copied exactly as the model holds them, with no trimming or
			// checks here.
			entity.Body = model.Body;
			entity.Subject = model.Subject;
		}

		///<inheritdoc/>
		protected override IQueryable<EmailTemplate> FilterQueryByModelExtension(IQueryable<EmailTemplate> query, IEmailTemplateSearchModel search)
		{
			// The subject and body filters are added onto the query the base filter returns, so
			// they build on it rather than replace it; nothing runs against the database until the
			// query is enumerated.
			return base.FilterQueryByModelExtension(query, search)
				.FilterEmailTemplatesBySubject(search.Subject)
				.FilterEmailTemplatesByBody(search.Body);
		}

		#region Constructors
		/// <summary>
		/// Constructor
		/// </summary>
		public EmailTemplateWorkflow() : base() { }
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="context"></param>
		public EmailTemplateWorkflow(IMileTroEntities context) : base(context) { }
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="context"></param>
		/// <param name="altContext"></param>
		public EmailTemplateWorkflow(IMileTroEntities context, IMileTroEntities altContext) : base(context, altContext) { }
		#endregion

		#region Queryable Expressions
		///<inheritdoc/>
		protected override IDbSet<EmailTemplate> GetDbSet()
		{
			// Every query this workflow builds starts from this set, taken from the entity context
			// given at construction.
			return EntityContext.EmailTemplates;
		}

		///<inheritdoc/>
		public override Func<EmailTemplate, IEmailTemplateModel> MapFromConcreteFull { get { return BaseModelMapper.MapEmailTemplateModelFromEntityFull; } }
		///<inheritdoc/>
		public override Func<EmailTemplate, IEmailTemplateModel> MapFromConcreteLite { get { return BaseModelMapper.MapEmailTemplateModelFromEntityLite; } }
		///<inheritdoc/>
		public override Func<EmailTemplate, IEmailTemplateModel> MapFromConcreteList { get { return BaseModelMapper.MapEmailTemplateModelFromEntityList; } }
		#endregion
	}
}
