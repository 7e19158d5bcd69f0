/*
 * Same shape as the attribute-value association but for attribute rows: the master entity holds
 * them through IHaveAttributesBase, each row names the master class through IObjectAttributeBase,
 * and that class must be an IBase.
 */
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;

namespace MileTro.Interfaces.Workflow
{
	public interface IAssociateAttributesWorkflowBase<TIMasterModel, TIMasterEntity, TMasterEntity, TISlaveEntity, TSlaveEntity> : IAssociateObjectsWorkflowWithTypeBase<TIMasterModel, TIMasterEntity, IAttributeModel, TISlaveEntity, TSlaveEntity>
		where TIMasterModel : IHaveAttributesBaseModel
		where TIMasterEntity : IHaveAttributesBase<TSlaveEntity>
		where TMasterEntity : class, IBase, TIMasterEntity, new()
		where TISlaveEntity : IObjectAttributeBase<TMasterEntity>
		where TSlaveEntity : class, TISlaveEntity, new()
	{
	}
}
