/*
 * Declares the discount contract on the nameable base workflow, with lookup by ID, create and
 * update from the concrete DiscountModel, enable and disable calls that report a bool, and a
 * search by term and active flag.
 */
using MileTro.DataModel;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using System.Collections.Generic;

namespace MileTro.Interfaces.Workflow
{
	/// <summary>
	/// Discount workflow
	/// </summary>
	public interface IDiscountWorkflow : IWorkflowForNameableBases<IDiscountModel, IDiscountSearchModel, IDiscount, Discount>
	{
		IDiscountModel GetDiscount(int id);
		int Create(MileTro.Models.DiscountModel model);
		IDiscountModel Update(MileTro.Models.DiscountModel model);
		bool Enable(IDiscountModel model);
		bool Disable(IDiscountModel model);
		List<IDiscountModel> Search(string searchTerm = "", bool? active = null);
	}
}
