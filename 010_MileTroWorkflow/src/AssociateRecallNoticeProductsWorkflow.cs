/*
 * Matches a recall notice's product rows with its model's product list through the generic
 * association base. A row and an item match by product ID, taken from the nested Product when
 * present and otherwise from ProductID. Items without a positive product ID are ignored. New rows
 * get the base fields plus ProductID and Quantity.
 */
using System;
using System.Collections.Generic;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using MileTro.Interfaces.Workflow;

namespace MileTro.Workflow
{
	public class AssociateRecallNoticeProductsWorkflow : AssociateObjectsWorkflowBase<IRecallNoticeModel, IRecallNotice, IRecallNoticeProductModel, IRecallNoticeProduct, DataModel.RecallNoticeProduct>, IAssociateRecallNoticeProductsWorkflow
	{
		public AssociateRecallNoticeProductsWorkflow(IMileTroEntities context, IMileTroEntities altContext) : base(context, altContext) { }

		protected override ICollection<DataModel.RecallNoticeProduct> GetObjectsCollection(IRecallNotice entity) { return entity.RecallNoticeProducts; }
		protected override List<IRecallNoticeProductModel> GetModelObjectsList(IRecallNoticeModel model) { return model.RecallNoticeProducts; }
		protected override void AddObjectToObjectsList(IRecallNotice entity, IRecallNoticeProduct newObject) { if (newObject == null) { return; } entity.RecallNoticeProducts.Add((DataModel.RecallNoticeProduct)newObject); }
		/// <summary>
		/// A new HashSet is created only when the collection is null, so an existing tracked
		/// collection is kept.
		/// </summary>
		protected override void InitializeObjectListIfNull(IRecallNotice entity) { if (entity.RecallNoticeProducts != null) return; entity.RecallNoticeProducts = new HashSet<DataModel.RecallNoticeProduct>(); }
		/// <summary>
		/// Matching ignores ID and custom key, so two model items for the same product both match
		/// the same row. Such a row is kept or reactivated, and no second row is added for it.
		/// </summary>
		protected override bool MatchObjectModelWithObjectEntity(IRecallNoticeProductModel model, IRecallNoticeProduct entity) { return entity.ProductID == (model.Product?.ID ?? model.ProductID); }
		protected override bool ValidateObjectModelIsGoodForDatabase(IRecallNoticeProductModel model) { return (model.Product?.ID ?? model.ProductID) > 0; }
		protected override IRecallNoticeProduct ModelToNewObject(IRecallNoticeProductModel model, DateTime timestamp)
		{
			var rtn = base.ModelToNewObject(model, timestamp);
			// The nested Product's ID wins over ProductID, the same rule used for matching and
			// validation.
			rtn.ProductID = model.Product?.ID ?? model.ProductID;
			rtn.Quantity = model.Quantity;
			return rtn;
		}
	}
}
