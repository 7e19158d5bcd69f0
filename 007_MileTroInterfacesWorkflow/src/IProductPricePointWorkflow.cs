/*
 * Declares the workflow contract for product price points. It combines the generic base contracts
 * for get, list, map, cache, create/update, deactivate, reactivate and delete, and adds two
 * lookups that take a price point search model.
 */
using MileTro.DataModel;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;

namespace MileTro.Interfaces.Workflow
{
	public interface IProductPricePointWorkflow
		: IWorkflowForBases<IProductPricePointModel, IProductPricePointSearchModel, IProductPricePoint, ProductPricePoint>
		, IWorkflowBaseHasAll<IProductPricePointModel, IProductPricePointSearchModel, IProductPricePoint, ProductPricePoint>
		, IWorkflowBaseHasMaps<ProductPricePoint, IProductPricePointModel>
		, IWorkflowHasCache<IProductPricePointModel>
		, IWorkflowBaseHasGet<IProductPricePointModel, IProductPricePointSearchModel>
		, IWorkflowBaseHasCreateUpdate<IProductPricePointModel>
		, IWorkflowBaseHasDeactivate
		, IWorkflowBaseHasReactivate
		, IWorkflowBaseHasDelete
	{
		IProductPricePointModel Get(IProductPricePointSearchModel search);
		/// <summary>
		/// The nullable int return leaves room for a no-match result. What the int holds is decided
		/// by the implementation.
		/// </summary>
		int? CheckExistsByKey(IProductPricePointSearchModel search);
	}
}
