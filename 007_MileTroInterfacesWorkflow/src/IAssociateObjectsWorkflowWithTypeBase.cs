/*
 * Extends the associate-objects contract with two type members: one returns an untyped object for
 * the type entity collection, and one yields an integer type ID from a name, key and timestamp.
 */
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using System;

namespace MileTro.Interfaces.Workflow
{
	/// <summary>
	/// The constraints repeat the base interface's, because C# requires a derived generic interface
	/// to satisfy the constraints of the base it inherits.
	/// </summary>
	public interface IAssociateObjectsWorkflowWithTypeBase<in TIMasterModel, in TIMasterEntity, TISlaveModel, TISlaveEntity, TSlaveEntity> : IAssociateObjectsWorkflowBase<TIMasterModel, TIMasterEntity, TISlaveModel, TISlaveEntity, TSlaveEntity>
	where TIMasterModel : IBaseModel
	where TIMasterEntity : IBase
	where TISlaveModel : IBaseModel
	where TISlaveEntity : IBase
	where TSlaveEntity : class, TISlaveEntity, new()
	{
		object GetEntityCollectionForTypes();
		int GetOrAddObjectTypeID(string name, string key, DateTime timestamp);
	}
}
