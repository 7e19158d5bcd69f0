/*
 * Adds two abstract members to the association workflow base. One returns the collection that
 * holds type records. The other finds or creates a type record from a name, key and timestamp and
 * returns its ID. The constructor only passes both entity contexts on to the base.
 */
using System;
using System.Diagnostics.Contracts;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using MileTro.Interfaces.Workflow;
using MileTro.Searching;

namespace MileTro.Workflow
{
	public abstract class AssociateObjectsWorkflowWithTypeBase<TIMasterModel, TIMasterEntity, TISlaveModel, TISlaveEntity, TSlaveEntity>
		: AssociateObjectsWorkflowBase<TIMasterModel, TIMasterEntity, TISlaveModel, TISlaveEntity, TSlaveEntity>,
		IAssociateObjectsWorkflowWithTypeBase<TIMasterModel, TIMasterEntity, TISlaveModel, TISlaveEntity, TSlaveEntity>
		where TIMasterModel : IBaseModel
		where TIMasterEntity : IBase
		where TISlaveModel : IBaseModel
		where TISlaveEntity : IBase
		where TSlaveEntity : class, TISlaveEntity, new()
	{
		public abstract object GetEntityCollectionForTypes();
		public abstract int GetOrAddObjectTypeID(string name, string key, DateTime timestamp);

		protected AssociateObjectsWorkflowWithTypeBase(IMileTroEntities context, IMileTroEntities altContext) : base(context, altContext)
		{
		}
	}
}
