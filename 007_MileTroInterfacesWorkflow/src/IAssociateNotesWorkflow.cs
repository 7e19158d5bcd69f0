/*
 * Fixes the slave to INoteModel and Note; both parameters are contravariant, so a workflow for a
 * base type also serves derived types.
 */
using MileTro.DataModel;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;

namespace MileTro.Interfaces.Workflow
{
	public interface IAssociateNotesWorkflow<in TIMasterModel, in TMasterEntity> : IAssociateObjectsWorkflowWithTypeBase<TIMasterModel, TMasterEntity, INoteModel, INote, Note>
		where TIMasterModel : IHaveNotesBaseModel
		where TMasterEntity : IBase, IHaveNotesBase
	{
	}
}
