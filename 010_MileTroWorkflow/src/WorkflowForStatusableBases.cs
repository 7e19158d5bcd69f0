using MileTro.DataModel;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using MileTro.Interfaces.Providers;
using MileTro.Interfaces.Workflow;
using MileTro.Models;
using MileTro.Searching;
using System;
using System.IO;
using System.Linq;
using System.Linq.Expressions;

namespace MileTro.Workflow
{
	public abstract class WorkflowForStatusableBases<TIModel, TISearchModel, TIEntity, TEntity>
		: WorkflowForNameableBases<TIModel, TISearchModel, TIEntity, TEntity>
		, IWorkflowForStatusableBases<TIModel, TISearchModel, TIEntity, TEntity>
		where TIModel : class, IStatusableBaseModel
		where TISearchModel : IStatusableBaseSearchModel
		where TIEntity : IStatusableBase
		where TEntity : class, TIEntity, new()
	{
		#region Constructors

		protected WorkflowForStatusableBases() { }
		protected WorkflowForStatusableBases(IMileTroEntities context) : base(context) { }
		protected WorkflowForStatusableBases(IMileTroEntities context, IMileTroEntities altContext) : base(context, altContext) { }

		#endregion Constructors

		#region Fetch Methods

		private TEntity GetEntityByDisplayName(string name)
		{
			return GetDbSet().FilterStatusablesByDisplayName(name, true).FirstOrDefault();
		}

		/// <summary>
		/// Gets an Entity with a matching DisplayName
		/// </summary>
		public virtual TIModel GetByDisplayName(string name)
		{
			var dbResult = GetEntityByDisplayName(name);
			return dbResult != null
				? MapFromConcreteFull(dbResult)
				: default(TIModel);
		}

		#endregion Fetch Methods

		#region Resolve Methods

		/// <summary>
		/// Resolve a model
		/// </summary>
		/// <param name="doThrowIfNull">flag to not throw exceptions (used to suppress errors on autogenerate)</param>
		public override TIModel ResolveWithAutoGenerate(int? byID, TIModel model, bool doThrowIfNull)
		{
			var retVal = Resolve(byID, model?.CustomKey, model?.Name, model?.DisplayName);
			if (retVal != null)
			{
				return retVal;
			}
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

		/// <summary>
		/// Resolve by ID, key or name, then by display name.
		/// </summary>
		/// <param name="byID">resolve by int ID.</param>
		/// <param name="byKey">resolve by custom key.</param>
		/// <param name="byName">resolve by Name string.</param>
		/// <param name="byDisplayName">resolve by Display Name string</param>
		/// <returns>Null if nothing matches.</returns>
		public virtual TIModel Resolve(int? byID, string byKey, string byName, string byDisplayName)
		{
			var retVal = Resolve(byID, byKey, byName);
			if (retVal != null)
			{
				return retVal;
			}
			if (!string.IsNullOrWhiteSpace(byDisplayName))
			{
				var names = GetByDisplayName(byDisplayName);
				if (names != null)
				{
					return names;
				}
			}
			return default(TIModel);
		}

		#endregion Resolve Methods


		#region CUD Methods

		protected override void AssignAdditionalProperties(TIEntity entity, TIModel model, DateTime timestamp)
		{
			base.AssignAdditionalProperties(entity, model, timestamp);
			entity.DisplayName = model.DisplayName;
			entity.SortOrder = model.SortOrder;
		}

		#endregion CUD Methods
	}
}
