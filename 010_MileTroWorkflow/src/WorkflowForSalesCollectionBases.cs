/*
 * Declares the common base for workflows over sales collections. It ties a collection entity to
 * its status, type, sales item, item status, discount and attribute types. It adds no logic of its
 * own: the constructors pass the contexts to the base, and derived classes must supply the sales
 * item mapper and the status and type sets.
 */
using System;
using System.Data.Entity;
using System.Security.Principal;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using MileTro.Interfaces.Workflow;

namespace MileTro.Workflow
{
	/// <summary>
	/// The new() constraints on the status, type, sales item, item status and attribute types allow
	/// them to be built without arguments. TISalesItem must be a sales item base over
	/// TSalesItemStatus, so each item carries its own status type.
	/// </summary>
	public abstract class WorkflowForSalesCollectionBases<TIModel, TISearchModel, TIEntity, TEntity, TStatus, TType, TISalesItem, TSalesItem, TSalesItemStatus, TDiscount, TAttribute> : WorkflowForBases<TIModel, TISearchModel, TIEntity, TEntity>, IWorkflowForSalesCollectionBases<TIModel, TISearchModel, TIEntity, TEntity, TStatus, TType, TISalesItem, TSalesItem, TSalesItemStatus, TDiscount, TAttribute>
		where TIModel : class, ISalesCollectionBaseModel
		where TISearchModel : class, ISalesCollectionBaseSearchModel
		where TIEntity : ISalesCollectionBase<TStatus, TType, TSalesItem, TDiscount, TAttribute>
		where TEntity : class, TIEntity, new()
		where TStatus : class, IStatusableBase, new()
		where TType : class, ITypableBase, new()
		where TISalesItem : ISalesItemBase<TSalesItemStatus>
		where TSalesItem : class, TISalesItem, new()
		where TSalesItemStatus : class, IStatusableBase, new()
		where TDiscount : IAppliedDiscountBase
		where TAttribute : class, IBase, new()
	{
		#region Abstract Properties
		public abstract Func<TSalesItem, ISalesItemBaseModel> MapSalesItemFromConcrete { get; }
		#endregion

		#region Protected Methods
		protected abstract IDbSet<TStatus> GetStatusesDbSet();
		protected abstract IDbSet<TType> GetTypesDbSet();
		#endregion

		protected WorkflowForSalesCollectionBases() { }
		protected WorkflowForSalesCollectionBases(IMileTroEntities context) : base(context) { }
		protected WorkflowForSalesCollectionBases(IMileTroEntities context, IMileTroEntities altContext) : base(context, altContext) { }
	}
}
