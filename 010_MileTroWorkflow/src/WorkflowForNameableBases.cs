/*
 * Supplies name-based lookup, search filtering, resolution and field copying for stored records
 * that have a name and a description. GetByName maps the first record the name filter returns, or
 * gives null. Search narrows the base query further by the search model's name and description.
 * Resolve falls back from id and custom key to name, and ResolveWithAutoGenerate calls Create when
 * every lookup misses. Assignment runs the base copy before it sets Name and Description.
 */
using System;
using System.IO;
using System.Linq;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using MileTro.Interfaces.Workflow;

namespace MileTro.Workflow
{
	public abstract class WorkflowForNameableBases<TIModel, TISearchModel, TIEntity, TEntity> : WorkflowForBases<TIModel, TISearchModel, TIEntity, TEntity>, IWorkflowForNameableBases<TIModel, TISearchModel, TIEntity, TEntity>
		where TIModel : class, INameableBaseModel
		where TISearchModel : INameableBaseSearchModel
		where TIEntity : INameableBase
		where TEntity : class, TIEntity, new()
	{
		protected WorkflowForNameableBases() { }
		protected WorkflowForNameableBases(IMileTroEntities context) : base(context) { }
		protected WorkflowForNameableBases(IMileTroEntities context, IMileTroEntities altContext) : base(context, altContext) { }

		#region Private Methods

		TEntity GetEntityByName(string name) => GetDbSet()
			.FilterByName(name)
			.FirstOrDefault();

		#endregion

		#region Model Operations: Get

		public virtual TIModel GetByName(string name)
		{
			// A missing record gives a null model instead of an exception, and Resolve relies on
			// that null to move on to the next lookup.
			var entity = GetEntityByName(name);
			return entity == null
				? default(TIModel)
				: MapFromConcreteFull(entity);
		}

		#endregion

		#region Search

		protected override IQueryable<TEntity> FilterQueryByModelExtension(IQueryable<TEntity> query, TISearchModel search) => base.FilterQueryByModelExtension(query, search)
			.FilterByName(search.Name, false)
			.FilterByDescription(search.Description);

		#endregion

		#region Resolve

		public override TIModel ResolveWithAutoGenerate(int? byID, TIModel model, bool doThrowIfNull)
		{
			// This call is virtual, so a derived class that overrides the three-argument Resolve
			// changes what is tried here.
			var result = Resolve(byID, model?.CustomKey, model?.Name);
			if (result != null) { return result; }

			// When nothing resolved and the model is null, there is nothing to build a record
			// from, so the method either throws InvalidDataException when doThrowIfNull is true or
			// returns null.
			if (model == null)
			{
				if (doThrowIfNull)
				{
					throw new InvalidDataException("Unable to auto-generate object entity with the provided information");
				}

				return default(TIModel);
			}

			return Create(model);
		}

		public virtual TIModel Resolve(int? byID, string byKey, string byName)
		{
			// The base id and key lookup runs first, and name is consulted only when that lookup
			// gives null.
			var result = Resolve(byID, byKey);
			if (result != null) { return result; }

			// Blank or whitespace names are never searched, so Resolve(null, null, " ") returns
			// null without a name query.
			if (!string.IsNullOrWhiteSpace(byName))
			{
				return GetByName(byName);
			}

			return default(TIModel);
		}

		#endregion

		#region Assignment

		protected override void AssignAdditionalProperties(TIEntity entity, TIModel model, DateTime timestamp)
		{
			base.AssignAdditionalProperties(entity, model, timestamp);
			// Values are copied as given, so a null Name or Description on the model sets the
			// stored field to null.
			entity.Name = model.Name;
			entity.Description = model.Description;
		}

		#endregion

	}
}
