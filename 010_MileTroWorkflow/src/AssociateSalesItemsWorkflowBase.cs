/*
 * Brings the line items of a sales collection in line with the SalesItems of its model. Items match
 * on ID or custom key; new items take the fields every line item has, a derived class adds its own and names the set of item statuses, from
 * which GetOrAddObjectStatusID finds a status by key or name, adding it when there is none.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;

namespace MileTro.Workflow
{
	public abstract class AssociateSalesItemsWorkflowBase<TIMasterModel, TMasterEntity, TStatus, TType, TDiscount, TAttribute, TISalesItem, TSalesItem, TISalesItemStatus, TSalesItemStatus, TSalesItemAttribute, TSalesItemDiscount, TSalesItemVariation>
		: AssociateObjectsWorkflowBase<TIMasterModel, TMasterEntity, ISalesItemBaseModel, TISalesItem, TSalesItem>
		where TIMasterModel : ISalesCollectionBaseModel
		where TMasterEntity : class, ISalesCollectionBase<TStatus, TType, TSalesItem, TDiscount, TAttribute>
		where TStatus : class, IStatusableBase, new()
		where TType : class, ITypableBase, new()
		where TDiscount : IAppliedDiscountBase
		where TAttribute : class, IBase, new()
		where TISalesItem : ISalesItemBase<TSalesItemStatus>
		where TSalesItem : class, TISalesItem, new()
		where TISalesItemStatus : IStatusableBase
		where TSalesItemStatus : class, TISalesItemStatus, new()
	{
		protected AssociateSalesItemsWorkflowBase(IMileTroEntities context, IMileTroEntities altContext) : base(context, altContext) { }

		protected abstract IDbSet<TSalesItemStatus> GetEntityDbSetForStatuses();

		/// <summary>
		/// Create a new object for database insertion: the fields every line item has; a derived class adds its own.
		/// </summary>
		protected override TISalesItem ModelToNewObject(ISalesItemBaseModel model, DateTime timestamp)
		{
			var statusID = model.StatusID.HasValue && model.StatusID > 0 ? model.StatusID.Value : GetOrAddObjectStatusID(model.Name, model.CustomKey, timestamp);

			var newentity = RegistryLoader.ContainerInstance.GetInstance<TISalesItem>();
			newentity.CustomKey = model.CustomKey;
			newentity.Active = true;
			newentity.CreatedDate = timestamp;
			newentity.UpdatedDate = model.UpdatedDate;
			newentity.Name = model.Name;
			newentity.Description = model.Description;
			newentity.Quantity = model.Quantity;
			newentity.QuantityBackOrdered = model.QuantityBackOrdered;
			newentity.UnitCorePrice = model.UnitCorePrice;
			newentity.UnitOfMeasure = model.UnitOfMeasure;
			newentity.UnitSoldPrice = model.UnitSoldPrice;
			newentity.Sku = model.Sku;
			newentity.ProductID = model.ProductID;
			newentity.StatusID = statusID;
			newentity.UserID = model.UserID;
			newentity.VendorProductID = model.VendorProductID;

			return newentity;
		}

		protected override List<ISalesItemBaseModel> GetModelObjectsList(TIMasterModel model) => model.SalesItems;

		protected override bool ValidateObjectModelIsGoodForDatabase(ISalesItemBaseModel model) => model.Quantity > 0;

		protected override void InitializeObjectListIfNull(TMasterEntity entity)
		{
			if (entity.SalesItems == null) { entity.SalesItems = new HashSet<TSalesItem>(); }
		}

		protected override ICollection<TSalesItem> GetObjectsCollection(TMasterEntity entity) => entity.SalesItems;

		protected override void AddObjectToObjectsList(TMasterEntity entity, TISalesItem newObject)
		{
			if (newObject == null) { return; }
			entity.SalesItems.Add((TSalesItem)newObject);
		}

		protected int GetOrAddObjectStatusID(string name, string key, DateTime timestamp)
		{
			var statuses = GetEntityDbSetForStatuses();
			var status = statuses.Local.FirstOrDefault(s => !string.IsNullOrWhiteSpace(key) && s.CustomKey == key || !string.IsNullOrWhiteSpace(name) && s.Name == name)
				?? (string.IsNullOrWhiteSpace(key) ? null : statuses.FirstOrDefault(s => s.CustomKey == key))
				?? (string.IsNullOrWhiteSpace(name) ? null : statuses.FirstOrDefault(s => s.Name == name));
			if (status == null)
			{
				status = new TSalesItemStatus { CustomKey = key, Name = name, Active = true, CreatedDate = timestamp };
				statuses.Add(status);
				SavePrimaryUnitOfWork();
			}

			return status.ID;
		}
	}
}
