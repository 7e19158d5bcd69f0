/*
 * Adds nothing to its base workflow; the context constructor only passes the context up.
 */
#region

using MileTro.Interfaces.DataModel;

#endregion

namespace MileTro.Workflow
{
	public class CartItemDiscountWorkflow : WorkflowBase
	{
		public CartItemDiscountWorkflow() { }
		public CartItemDiscountWorkflow(IMileTroEntities context)
			: base(context)
		{
		}
	}
}
