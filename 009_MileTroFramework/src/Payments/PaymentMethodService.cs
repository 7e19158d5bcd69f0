/*
 * Declares the ServiceStack request types and routes for payment methods, and a service whose Any
 * overloads each pass one request to Workflows.PaymentMethods and return its result cast to the
 * DTO type. Reads by ID, key or search are open, while create, update and deactivate carry
 * [Authenticate], so ServiceStack rejects them without a signed-in session before any handler
 * runs. The two search requests share one paged path and differ only in the listing flag they
 * pass.
 */
using System.Diagnostics.Contracts;
using ServiceStack;
using MileTro.Interfaces.Workflow;
using MileTro.Interfaces.Models;
using MileTro.Models;

namespace MileTro.Framework.Payments
{
	/// <summary>
	/// Payment Methods Management
	/// </summary>
	[Route("/Payments/PaymentMethods", "GET", Summary = "Use to get payment methods")]
	public class GetPaymentMethods : PaymentMethodSearchModel, IReturn<PaymentMethodPagedResults>
	{
	}

	/// <summary>
	/// Same search model as GetPaymentMethods; only the true listing flag sent by its handler sets
	/// it apart.
	/// </summary>
	[Route("/Payments/PaymentMethods/Listing", "GET", Summary = "Use to get payment methods")]
	public class GetPaymentMethodsAsListing : PaymentMethodSearchModel, IReturn<PaymentMethodPagedResults>
	{
	}

	[Route("/Payments/PaymentMethods/{ID}", "GET", Summary = "Use to get a specific payment method")]
	public class GetPaymentMethod : ImplementsID, IReturn<PaymentMethodModel>
	{
	}

	[Route("/Payments/PaymentMethods/{Key}/Key", "GET", Summary = "Use to get a specific payment method")]
	public class GetPaymentMethodByKey : ImplementsKey, IReturn<PaymentMethodModel>
	{
	}

	[Authenticate]
	[Route("/Payments/PaymentMethods/Create", "POST", Summary = "Use to create payment method")]
	public class CreatePaymentMethod : PaymentMethodModel, IReturn<PaymentMethodModel>
	{
	}

	/// <summary>
	/// Shares its path with GetPaymentMethod and is told apart only by the POST verb, so changing
	/// either verb merges the two routes.
	/// </summary>
	[Authenticate]
	[Route("/Payments/PaymentMethods/{ID}", "POST", Summary = "Use to update payment method")]
	public class UpdatePaymentMethod : PaymentMethodModel, IReturn<PaymentMethodModel>
	{
	}

	[Authenticate]
	[Route("/Payments/PaymentMethods/{ID}/Deactivate", "POST", Summary = "Use to deactivate a payment method")]
	public class DeactivatePaymentMethod : ImplementsID
	{
	}

	public class PaymentMethodService : MileTroServiceBase
	{
		public PaymentMethodPagedResults Any(GetPaymentMethods request)
		{
			// The cast passes the request as IPaymentMethodSearchModel to GetPagedResults; false
			// asks for full results rather than the listing form.
			return GetPagedResults((IPaymentMethodSearchModel)request, false);
		}

		public PaymentMethodPagedResults Any(GetPaymentMethodsAsListing request)
		{
			return GetPagedResults((IPaymentMethodSearchModel)request, true);
		}

		// Get
		public PaymentMethodModel Any(GetPaymentMethod request)
		{
			var item = Workflows.PaymentMethods.Get(request.ID);
			// The workflow's item is cast to PaymentMethodModel, so an item of any other runtime
			// type throws InvalidCastException here.
			return (PaymentMethodModel)item;
		}

		// Get
		public PaymentMethodModel Any(GetPaymentMethodByKey request)
		{
			var item = Workflows.PaymentMethods.Get(request.Key);
			return (PaymentMethodModel)item;
		}

		// Create
		public PaymentMethodModel Any(CreatePaymentMethod request)
		{
			var item = Workflows.PaymentMethods.Create(request);
			return (PaymentMethodModel)item;
		}

		// Update
		public PaymentMethodModel Any(UpdatePaymentMethod request)
		{
			var item = Workflows.PaymentMethods.Update(request);
			return (PaymentMethodModel)item;
		}

		// Deactivate
		public void Any(DeactivatePaymentMethod request)
		{
			// Returns nothing, so the caller cannot tell from the response whether a record was
			// actually deactivated.
			Workflows.PaymentMethods.Deactivate(request.ID);
		}
	}
}
