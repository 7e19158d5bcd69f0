/*
 * Closes the generic object association over IAttributeModel for masters whose entities hold
 * attribute value rows; each value row names the concrete master entity class through
 * IObjectAttributeValueBase.
 */
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;

namespace MileTro.Interfaces.Workflow
{
	public interface IAssociateAttributeValuesWorkflowBase<TIMasterModel, TIMasterEntity, TMasterEntity, TISlaveEntity, TSlaveEntity> : IAssociateObjectsWorkflowWithTypeBase<TIMasterModel, TIMasterEntity, IAttributeModel, TISlaveEntity, TSlaveEntity>
		where TIMasterModel : IHaveAttributesBaseModel
		where TIMasterEntity : IBase, IHaveAttributeValuesBase<TSlaveEntity>
		where TMasterEntity : class, TIMasterEntity, new()
		where TISlaveEntity : IObjectAttributeValueBase<TMasterEntity>
		where TSlaveEntity : class, TISlaveEntity, new()
	{
	}
}
