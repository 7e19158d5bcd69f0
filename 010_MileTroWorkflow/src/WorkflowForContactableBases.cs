/*
 * Extends the nameable-base workflow to entities that carry phone, fax and email. Search queries
 * are filtered on those three fields after the inherited filters. Create and update copy the three
 * fields from model to entity after the inherited assignments. Both overrides call the base first,
 * so the name-level behaviour always runs before the contact fields are handled.
 */
using MileTro.DataModel;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using MileTro.Interfaces.Workflow;
using MileTro.Models;
using MileTro.Searching;
using System;
using System.Linq;
using System.Linq.Expressions;

namespace MileTro.Workflow
{
	public abstract class WorkflowForContactableBases<TIModel, TISearchModel, TIEntity, TEntity>
		: WorkflowForNameableBases<TIModel, TISearchModel, TIEntity, TEntity>
		, IWorkflowForContactableBases<TIModel, TISearchModel, TIEntity, TEntity>
		where TIModel : class, IContactableBaseModel
		where TISearchModel : IContactableBaseSearchModel
		where TIEntity : IContactableBase
		where TEntity : class, TIEntity, new()
	{
		#region Constructors

		protected WorkflowForContactableBases() { }
		protected WorkflowForContactableBases(IMileTroEntities context) : base(context) { }
		protected WorkflowForContactableBases(IMileTroEntities context, IMileTroEntities altContext) : base(context, altContext) { }

		#endregion Constructors

		#region Search Methods

		protected override IQueryable<TEntity> FilterQueryByModelExtension(IQueryable<TEntity> query, TISearchModel search)
		{
			// The inherited filters run first, and the contact filters then narrow that query
			// rather than replacing it.
			query = base.FilterQueryByModelExtension(query, search);
			return query
				.FilterByPhone(search.Phone)
				.FilterByFax(search.Fax)
				.FilterByEmail(search.Email)
				;
		}

		#endregion Search Methods

		#region CUD Methods

		protected override void AssignAdditionalProperties(TIEntity entity, TIModel model, DateTime timestamp)
		{
			// The base assignments run first. The three contact values are then copied from the
			// model as-is, with no check that they are set.
			base.AssignAdditionalProperties(entity, model, timestamp);
			entity.Phone = model.Phone;
			entity.Fax = model.Fax;
			entity.Email = model.Email;
		}

		#endregion CUD Methods

	}
}
