/*
 * Adds display-name lookup and resolution on top of the name-based workflow it extends.
 * GetByDisplayName maps the first record that the display-name filter returns. Resolve first tries
 * id, custom key and name through the base chain, and only then display name.
 * ResolveWithAutoGenerate creates a record when all of these miss. On assignment the base copies
 * its fields first, and then DisplayName and SortOrder are set.
 */
using System;
using System.IO;
using System.Linq;
using System.Data.Entity;
using System.Security.Principal;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using MileTro.Interfaces.Workflow;

namespace MileTro.Workflow
{
	public abstract class WorkflowForTypableBases<TIModel, TISearchModel, TIEntity, TEntity> : WorkflowForNameableBases<TIModel, TISearchModel, TIEntity, TEntity>, IWorkflowForTypableBases<TIModel, TISearchModel, TIEntity, TEntity>
		where TIModel : class, ITypableBaseModel
		where TISearchModel : ITypableBaseSearchModel
		where TIEntity : ITypableBase
		where TEntity : class, TIEntity, new()
	{
		protected WorkflowForTypableBases() { }
		protected WorkflowForTypableBases(IMileTroEntities context) : base(context) { }
		protected WorkflowForTypableBases(IMileTroEntities context, IMileTroEntities altContext) : base(context, altContext) { }

		#region Private Methods

		TEntity GetEntityByDisplayName(string name) => GetDbSet()
			.FilterTypablesByDisplayName(name)
			.FirstOrDefault();

		#endregion

		#region Model Operations: Get

		public TIModel GetByDisplayName(string name)
		{
			// FirstOrDefault gives null when nothing matches, which becomes a null model; when
			// several records match, only the first is mapped.
			var entity = GetEntityByDisplayName(name);
			return entity == null
				? default(TIModel)
				: MapFromConcreteFull(entity);
		}

		#endregion

		#region Resolve

		public override TIModel ResolveWithAutoGenerate(int? byID, TIModel model, bool doThrowIfNull)
		{
			// With a null model only byID can be searched, because the null-conditional operator
			// turns key, name and display name into null.
			var result = Resolve(byID, model?.CustomKey, model?.Name, model?.DisplayName);
			if (result != null) { return result; }

			if (model == null)
			{
				if (doThrowIfNull)
				{
					throw new InvalidDataException("Unable to auto-generate object entity with the provided information");
				}

				return default(TIModel);
			}

			// This is reached only for a non-null model that matched nothing; for example, if id 7
			// is absent and the name "Red" is unknown, a new record is built from the model.
			return Create(model);
		}

		public TIModel Resolve(int? byID, string byKey, string byName, string byDisplayName)
		{
			var result = Resolve(byID, byKey, byName);
			if (result != null) { return result; }

			// Display name is tried only after id, key and name have all given null, and a blank
			// or whitespace value skips it.
			if (!string.IsNullOrWhiteSpace(byDisplayName))
			{
				return GetByDisplayName(byDisplayName);
			}

			return default(TIModel);
		}

		#endregion

		#region Assignment

		protected override void AssignAdditionalProperties(TIEntity entity, TIModel model, DateTime timestamp)
		{
			// The base call runs first, so Name and Description are already set when DisplayName
			// and SortOrder are copied.
			base.AssignAdditionalProperties(entity, model, timestamp);
			entity.DisplayName = model.DisplayName;
			entity.SortOrder = model.SortOrder;
		}

		#endregion

	}
}
