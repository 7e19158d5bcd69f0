/*
 * Declares the authenticated ServiceStack request for creating a purchase order.
 */
using MileTro.Models;
using ServiceStack;

namespace MileTro.Framework.Purchasing
{
	#region Create

	[Authenticate]
	[Route("/PurchaseOrder/Create", "POST", Summary = "Use to create a new purchase order")]
	public class CreatePurchaseOrder : PurchaseOrderModel, IReturn<PurchaseOrderModel> { }

	#endregion
}
