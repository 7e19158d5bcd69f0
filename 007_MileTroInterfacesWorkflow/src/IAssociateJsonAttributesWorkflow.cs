/*
 * Declares one void call that associates an entity carrying JSON attributes with its matching
 * model.
 */
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;

namespace MileTro.Interfaces.Workflow
{
	public interface IAssociateJsonAttributesWorkflow
	{
		void AssociateObjects(IHaveJsonAttributesBase entity, IHaveJsonAttributesBaseModel model);
	}
}
