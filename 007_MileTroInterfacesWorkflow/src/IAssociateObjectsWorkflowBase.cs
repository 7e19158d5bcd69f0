/*
 * Declares a generic contract for associating a master entity's slave records with a master model
 * at a given timestamp.
 */
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using System;

namespace MileTro.Interfaces.Workflow
{
	/// <summary>
	/// The master type parameters are contravariant (in), so an implementation for a base master
	/// type fits where a derived one is expected. The slave entity type must be a class with a
	/// parameterless constructor that implements the slave interface.
	/// </summary>
	public interface IAssociateObjectsWorkflowBase<in TIMasterModel, in TIMasterEntity, TISlaveModel, TISlaveEntity, TSlaveEntity>
		where TIMasterModel : IBaseModel
		where TIMasterEntity : IBase
		where TISlaveModel : IBaseModel
		where TISlaveEntity : IBase
		where TSlaveEntity : class, TISlaveEntity, new()
	{
		void AssociateObjects(TIMasterEntity entity, TIMasterModel model, DateTime timestamp);
	}
}
