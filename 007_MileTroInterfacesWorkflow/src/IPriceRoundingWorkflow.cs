/*
 * Declares the price rounding contract on the base workflow, adding a Get that returns one
 * rounding model for a search model.
 */
using MileTro.DataModel;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;

namespace MileTro.Interfaces.Workflow
{
	/// <summary>
	/// Price Rounding workflow
	/// </summary>
	public interface IPriceRoundingWorkflow : IWorkflowForBases<IPriceRoundingModel, IPriceRoundingSearchModel, IPriceRounding, PriceRounding>
	{
		IPriceRoundingModel Get(IPriceRoundingSearchModel searchModel);
	}
}
