namespace MileTro.Framework.Payments
{
	using System;
	using System.Collections.Generic;
	using System.Diagnostics.Contracts;
	using System.Linq;
	using Interfaces;
	using Interfaces.Models;
	using Models;
	using ServiceStack;

	/// <summary>
	/// Use to get a list of payments
	/// </summary>
	[Authenticate]
	[Route("/Payments/Payments/", "GET", Summary = "Use to get subscription statuses")]
	public class GetPayments : PaymentSearchModel, IReturn<PaymentPagedResults>
	{
	}

	/// <summary>
	/// Use to get a list of payments as a dropdown-appropriate list
	/// </summary>
	[Authenticate]
	[Route("/Payments/Payments/Listing", "GET", Summary = "Use to get subscription statuses as a dropdown-appropriate list")]
	public class GetPaymentsAsListing : PaymentSearchModel, IReturn<PaymentPagedResults>
	{
	}

	/// <summary>
	/// Use to get a specific payment
	/// </summary>
	[Authenticate]
	[Route("/Payments/Payment/{ID}", "GET", Summary = "Use to get a specific subscription status")]
	public class GetPayment : ImplementsID, IReturn<PaymentModel>
	{
	}

	/// <summary>
	/// Use to get a specific payment by the custom key
	/// </summary>
	[Authenticate]
	[Route("/Payments/Payment/{Key}/Key", "GET", Summary = "Use to get a specific subscription status by the custom key")]
	public class GetPaymentByKey : ImplementsKey, IReturn<PaymentModel>
	{
	}

	/// <summary>
	/// Use to check if a custom key exists in the system (returns id of a qualifying entity if so).
	/// </summary>
	[Authenticate]
	[Route("/Payments/Payment/Exists/{Key}", "POST", Summary = "Check if this key exists and return the id if it does (null if it does not)")]
	public class CheckPaymentExistsByKey : ImplementsKey, IReturn<int?>
	{
	}

	/// <summary>
	/// Use to create a payment
	/// </summary>
	[Authenticate]
	[Route("/Payments/Payment/Create", "POST", Summary = "Use to create a subscription status")]
	public class CreatePayment : PaymentModel, IReturn<PaymentModel>
	{
	}

	/// <summary>
	/// Use to update a payment
	/// </summary>
	[Authenticate]
	[Route("/Payments/Payment/{ID}", "POST", Summary = "Use to update a subscription status")]
	public class UpdatePayment : PaymentModel, IReturn<PaymentModel>
	{
	}

	/// <summary>
	/// Use to deactivate a specific payment
	/// </summary>
	[Authenticate]
	[Route("/Payments/Payment/{ID}/Deactivate", "POST", Summary = "Use to deactivate a specific subscription status")]
	public class DeactivatePayment : ImplementsID, IReturn<bool>
	{
	}

	public partial class PaymentService : MileTroServiceBase
	{
		/// <summary>
		/// Use to get a list of <seealso cref="PaymentModel"/>s.
		/// </summary>
		/// <param name="request">The request.</param>
		/// <returns></returns>
		public PaymentPagedResults Any(GetPayments request)
		{
			Contract.Requires<ArgumentNullException>(request != null);

			var results = GetPagedResults(request, false);

			return results;
		}

		/// <summary>
		/// Use to get a list of <seealso cref="PaymentModel"/>s for a dropdown listing
		/// </summary>
		/// <param name="request">The request.</param>
		/// <returns></returns>
		public PaymentPagedResults Any(GetPaymentsAsListing request)
		{
			Contract.Requires<ArgumentNullException>(request != null);

			var results = GetPagedResults(request, true);

			return results;
		}

		/// <summary>
		/// Use to get a specific <seealso cref="PaymentModel"/>.
		/// </summary>
		/// <param name="request">The request.</param>
		/// <returns></returns>
		public PaymentModel Any(GetPayment request)
		{
			Contract.Requires<ArgumentNullException>(request != null);

			var retrieved = Workflows.Payments.Get(request.ID);

			return (PaymentModel)retrieved;
		}

		/// <summary>
		/// Use to get a specific <seealso cref="PaymentModel"/> by its custom <seealso cref="PaymentModel.Key"/>.
		/// </summary>
		/// <param name="request">The request.</param>
		/// <returns></returns>
		public PaymentModel Any(GetPaymentByKey request)
		{
			Contract.Requires<ArgumentNullException>(request != null);

			var retrieved = Workflows.Payments.Get(request.Key);

			return (PaymentModel)retrieved;
		}

		/// <summary>
		/// Check if this key exists and return the id if it does (null if it does not).
		/// </summary>
		/// <param name="request">The request.</param>
		/// <returns></returns>
		public int? Any(CheckPaymentExistsByKey request)
		{
			Contract.Requires<ArgumentNullException>(request != null);

			var id = Workflows.Payments.CheckExistsByKey(request.Key);

			return id;
		}

		/// <summary>
		/// Use to create a <seealso cref="PaymentModel"/>.
		/// </summary>
		/// <param name="request">The request.</param>
		/// <returns></returns>
		public PaymentModel Any(CreatePayment request)
		{
			Contract.Requires<ArgumentNullException>(request != null);

			var created = Workflows.Payments.Create(request);

			return (PaymentModel)created;
		}

		/// <summary>
		/// Use to update a <seealso cref="PaymentModel"/>.
		/// </summary>
		/// <param name="request">The request.</param>
		/// <returns></returns>
		public PaymentModel Any(UpdatePayment request)
		{
			Contract.Requires<ArgumentNullException>(request != null);

			var updated = Workflows.Payments.Update(request);

			return (PaymentModel)updated;
		}

		/// <summary>
		/// Deactivate a specific <seealso cref="PaymentModel"/> from the system (remove it but keep it so it can be restored later).
		/// </summary>
		/// <param name="request">The request.</param>
		/// <returns></returns>
		public bool Any(DeactivatePayment request)
		{
			Contract.Requires<ArgumentNullException>(request != null);

			var deactivated = Workflows.Payments.Deactivate(request.ID);

			return deactivated;
		}
	}
}
