/*
 * Declares ServiceStack request DTOs that reactivate or hard-delete a payment type, addressed by
 * numeric ID or by custom key, along with the paged result container for payment type searches.
 */
#region

using ServiceStack;
using MileTro.Interfaces.Models;
using MileTro.Models;

#endregion

namespace MileTro.Framework.Payments
{
	#region Operations

	#region Reactivate

	[Authenticate]
	[Route( "/Payments/PaymentType/{ID}/Reactivate", "POST", Summary = "Reactivate a specific payment type from the system [Restore from Soft-Delete]" )]
	public class ReactivatePaymentType : ImplementsID, IReturn<bool>
	{ }

	/// <summary>
	/// Without the trailing /Key segment this template would have the same shape as the ID route,
	/// and ServiceStack could not tell the two apart.
	/// </summary>
	[Authenticate]
	[Route( "/Payments/PaymentType/{Key}/Reactivate/Key", "POST", Summary = "Reactivate a specific payment type from the system [Restore from Soft-Delete]" )]
	public class ReactivatePaymentTypeByKey : ImplementsKey, IReturn<bool>
	{ }

	#endregion

	#region Delete

	[Authenticate]
	[Route( "/Payments/PaymentType/{ID}/Delete", "POST", Summary = "Removes a specific payment type from the system [Hard-Delete]" )]
	public class DeletePaymentType : ImplementsID, IReturn<bool>
	{ }

	[Authenticate]
	[Route( "/Payments/PaymentType/{Key}/Delete/Key", "POST", Summary = "Removed a specific payment type from the system [Hard-Delete]" )]
	public class DeletePaymentTypeByKey : ImplementsKey, IReturn<bool>
	{ }

	#endregion

	#endregion

	#region Results
	/// <summary>
	/// This empty subclass fixes PagedResults to TypeModel, giving services a concrete type to
	/// return.
	/// </summary>
	public class PaymentTypePagedResults : PagedResults<TypeModel>
	{
	}
	#endregion
}
