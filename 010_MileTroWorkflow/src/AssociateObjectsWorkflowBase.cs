/*
 * Brings the child rows of a master record in line with the list on its model. AssociateObjects
 * leaves the rows alone when the model carries no list; otherwise it deactivates the active rows
 * no valid model item matches, reactivates matched rows that were inactive, and adds a new row for
 * each valid model item that matches none. Derived classes say where the lists are and when an item
 * and a row match; by default they match on ID or custom key.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using MileTro.Interfaces.Workflow;

namespace MileTro.Workflow
{
	public abstract class AssociateObjectsWorkflowBase<TIMasterModel, TIMasterEntity, TISlaveModel, TISlaveEntity, TSlaveEntity>
		: WorkflowBase, IAssociateObjectsWorkflowBase<TIMasterModel, TIMasterEntity, TISlaveModel, TISlaveEntity, TSlaveEntity>
		where TIMasterModel : IBaseModel
		where TIMasterEntity : IBase
		where TISlaveModel : IBaseModel
		where TISlaveEntity : IBase
		where TSlaveEntity : class, TISlaveEntity, new()
	{
		protected AssociateObjectsWorkflowBase(IMileTroEntities context, IMileTroEntities altContext) : base(context, altContext) { }

		#region Hooks

		protected abstract List<TISlaveModel> GetModelObjectsList(TIMasterModel model);
		protected abstract bool ValidateObjectModelIsGoodForDatabase(TISlaveModel model);
		protected abstract void InitializeObjectListIfNull(TIMasterEntity entity);
		protected abstract ICollection<TSlaveEntity> GetObjectsCollection(TIMasterEntity entity);
		protected abstract void AddObjectToObjectsList(TIMasterEntity entity, TISlaveEntity newObject);

		protected virtual bool MatchObjectModelWithObjectEntity(TISlaveModel model, TISlaveEntity entity)
		{
			return model.ID > 0 && model.ID == entity.ID
				|| !string.IsNullOrWhiteSpace(model.CustomKey) && model.CustomKey == entity.CustomKey;
		}

		protected virtual TISlaveEntity ModelToNewObject(TISlaveModel model, DateTime timestamp)
		{
			return new TSlaveEntity { CustomKey = model.CustomKey, Active = true, CreatedDate = timestamp };
		}

		protected virtual void DeactivateObject(TISlaveEntity entity, DateTime timestamp)
		{
			entity.UpdatedDate = timestamp;
			entity.Active = false;
		}

		#endregion

		public void AssociateObjects(TIMasterEntity entity, TIMasterModel model, DateTime timestamp)
		{
			var models = model == null ? null : GetModelObjectsList(model);
			if (entity == null || models == null) { return; }

			InitializeObjectListIfNull(entity);
			var existing = GetObjectsCollection(entity).ToList();
			var valid = models.Where(m => m != null && ValidateObjectModelIsGoodForDatabase(m)).ToList();
			foreach (var row in existing)
			{
				var matched = valid.Any(m => MatchObjectModelWithObjectEntity(m, row));
				if (row.Active && !matched) { DeactivateObject(row, timestamp); }
				else if (!row.Active && matched) { row.Active = true; row.UpdatedDate = timestamp; }
			}

			foreach (var item in valid.Where(m => !existing.Any(row => MatchObjectModelWithObjectEntity(m, row))))
			{
				AddObjectToObjectsList(entity, ModelToNewObject(item, timestamp));
			}
		}
	}
}
