/*
 * Declares the common base for workflows over sales collections. It ties a collection entity to
 * its status, type, sales item, item status, discount and attribute types. It adds no logic of its
 * own: the constructors pass the contexts to the base, and derived classes must supply the sales
 * item mapper and the status and type sets.
 */
using System;
using System.Data.Entity;
using System.Linq;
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

		#region Assignment

		/// <summary>
		/// Copies what all sales collections share: the due date, the totals of model.Totals, the user and account, the
		/// billing and shipping contacts (created, or updated in place), and relates the status and type.
		/// </summary>
		protected override void AssignAdditionalProperties(TIEntity entity, TIModel model, DateTime timestamp)
		{
			base.AssignAdditionalProperties(entity, model, timestamp);
			entity.DueDate = model.DueDate;
			if (model.Totals != null)
			{
				entity.SubtotalItems = model.Totals.SubTotal;
				entity.SubtotalShipping = model.Totals.Shipping;
				entity.SubtotalHandling = model.Totals.Handling;
				entity.SubtotalFees = model.Totals.Fees;
				entity.SubtotalDiscounts = model.Totals.Discounts;
				entity.SubtotalTaxes = model.Totals.Tax;
				entity.Total = model.Totals.Total;
			}

			entity.ShippingSameAsBilling = model.ShippingSameAsBilling;
			entity.UserID = model.UserID;
			entity.AccountID = model.AccountID;
			entity.AccountKey = model.AccountKey;
			entity.BillingContact = AssignContact(entity.BillingContact, model.BillingContact, timestamp);
			entity.ShippingContact = AssignContact(entity.ShippingContact, model.ShippingContact, timestamp);
			// A contact given by its ID only (e.g. the current user's, on a new purchase order)
			if (entity.BillingContact == null && model.BillingContactID > 0) { entity.BillingContactID = model.BillingContactID.Value; }
			if (entity.ShippingContact == null && model.ShippingContactID > 0) { entity.ShippingContactID = model.ShippingContactID.Value; }
			RelateStatus(model.StatusID, model.Status, entity, timestamp);
			RelateType(model.TypeID, model.Type, entity, timestamp);
		}

		private static DataModel.Contact AssignContact(DataModel.Contact entity, IContactModel model, DateTime timestamp)
		{
			if (entity == null || model == null) { return entity ?? Mapper.BaseModelMapper.CreateEntity(model, timestamp); }
			Mapper.BaseModelMapper.UpdateFromModel(entity, model, timestamp);
			return entity;
		}

		#endregion

		#region Relations

		/// <summary>
		/// Points the record at the status with the ID, else with the model's custom key or name, and adds that status
		/// when none matches and the model names one.
		/// </summary>
		protected void RelateStatus(int? statusID, IStatusModel status, TIEntity entity, DateTime timestamp)
		{
			var related = Relate(GetStatusesDbSet(), statusID ?? status?.ID, status?.CustomKey, status?.Name, timestamp);
			if (related == null) { return; }
			entity.Status = related;
			if (related.ID > 0) { entity.StatusID = related.ID; }
			entity.StatusKey = related.CustomKey;
		}

		/// <summary>
		/// Points the record at the type with the ID, else with the model's custom key or name, and adds that type
		/// when none matches and the model names one.
		/// </summary>
		protected void RelateType(int? typeID, ITypeModel type, TIEntity entity, DateTime timestamp)
		{
			var related = Relate(GetTypesDbSet(), typeID ?? type?.ID, type?.CustomKey, type?.Name, timestamp);
			if (related == null) { return; }
			entity.Type = related;
			if (related.ID > 0) { entity.TypeID = related.ID; }
			entity.TypeKey = related.CustomKey;
		}

		private static T Relate<T>(IDbSet<T> set, int? id, string key, string name, DateTime timestamp) where T : class, INameableBase, new()
		{
			var related = (id > 0 ? set.Find(id.Value) : null)
				?? (string.IsNullOrWhiteSpace(key) ? null : set.FirstOrDefault(x => x.CustomKey == key))
				?? (string.IsNullOrWhiteSpace(name) ? null : set.FirstOrDefault(x => x.Name == name));
			if (related != null || string.IsNullOrWhiteSpace(name) && string.IsNullOrWhiteSpace(key)) { return related; }
			related = new T { CustomKey = key, Name = name ?? key, Active = true, CreatedDate = timestamp };
			set.Add(related);
			return related;
		}

		#endregion
	}
}
