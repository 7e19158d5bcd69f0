/*
 * Associates a model with children of its own type: master and slave arguments coincide, and the
 * model must carry a parent tree, as ISalesOrderModel does.
 */
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;

namespace MileTro.Interfaces.Workflow
{
	public interface IAssociateChildrenWorkflow<TIMasterModel, TIMasterEntity, TMasterEntity> : IAssociateObjectsWorkflowWithTypeBase<TIMasterModel, TIMasterEntity, TIMasterModel, TIMasterEntity, TMasterEntity>
		where TIMasterModel : IBaseModel, IHaveAParentBaseModel<TIMasterModel>
		where TIMasterEntity : IBase, IHaveAParentBase<TMasterEntity>
		where TMasterEntity : class, TIMasterEntity, new()
	{
	}
}
