/*
 * Declares the ServiceStack request types and routes for payment types, in the same shape as the
 * payment status requests: paged search, listing, a list for a separate auth provider, lookup by
 * ID or key, a key exists check, and create, update and soft delete. Types extend TypeSearchModel,
 * TypeModel, ImplementsID or ImplementsKey and declare their response through IReturn. Lookups are
 * open, while create, update and deactivate require an authenticated session.
 */
using System;
using System.Diagnostics.Contracts;
using System.Linq;
using ServiceStack;
using MileTro.Interfaces.Workflow;
using MileTro.Interfaces.Models;
using MileTro.Models;

namespace MileTro.Framework.Payments
{
	/// <summary>
	/// Payment Type Service
	/// </summary>
	[Route("/Payments/PaymentTypes/", "GET", Summary = "Use to get a list of payment types")]
	public class GetPaymentTypes : TypeSearchModel, IReturn<PaymentTypePagedResults>
	{
	}

	/// <summary>
	/// Same search model as GetPaymentTypes, declared for the slimmer listing form used by
	/// dropdowns.
	/// </summary>
	[Route("/Payments/PaymentTypes/Listing", "GET", Summary = "Use to get a list of payment types as a listing only (for dropdowns)")]
	public class GetPaymentTypesAsListing : TypeSearchModel, IReturn<PaymentTypePagedResults>
	{
	}

	/// <summary>
	/// Authenticated by the named credentials provider rather than the default one, and returns a
	/// plain list of TypeModel.
	/// </summary>
	[Authenticate("DalrafenConnectCredentialsAuthProvider")]
	[Route("/Payments/PaymentTypes/ForConnect", "POST", Summary = "Get All Accounts")]
	public class GetPaymentTypesForConnect : TypeSearchModel, IReturn<System.Collections.Generic.List<TypeModel>>
	{
	}

	[Route("/Payments/PaymentType/{ID}", "GET", Summary = "Use to get a specific payment type")]
	public class GetPaymentType : ImplementsID, IReturn<TypeModel>
	{
	}

	[Route("/Payments/PaymentType/{Key}/Key", "GET", Summary = "Use to get a specific payment type by the custom key")]
	public class GetPaymentTypeByKey : ImplementsKey, IReturn<TypeModel>
	{
	}

	[Route("/Payments/PaymentType/Exists/{Key}", "POST", Summary = "Check if this key exists and return the id if it does (null if it does not)")]
	public class CheckPaymentTypeExistsByKey : ImplementsKey, IReturn<int?>
	{
	}

	[Authenticate]
	[Route("/Payments/PaymentType/Create", "POST", Summary = "Use to create a new payment type")]
	public class CreatePaymentType : TypeModel, IReturn<TypeModel>
	{
	}

	/// <summary>
	/// Same path as GetPaymentType; only the POST verb separates update from read.
	/// </summary>
	[Authenticate]
	[Route("/Payments/PaymentType/{ID}", "POST", Summary = "Use to create a new payment type")]
	public class UpdatePaymentType : TypeModel, IReturn<TypeModel>
	{
	}

	[Authenticate]
	[Route("/Payments/PaymentType/{ID}/Deactivate", "POST", Summary = "Deactivate a specific payment type from the system [Soft-Delete]")]
	public class DeactivatePaymentType : ImplementsID, IReturn<bool>
	{
	}

	/// <summary>
	/// Key-based twin of DeactivatePaymentType, for callers that hold the custom key instead of the
	/// numeric ID.
	/// </summary>
	[Authenticate]
	[Route("/Payments/PaymentType/{Key}/Deactivate/Key", "POST", Summary = "Deactivate a specific payment type from the system [Soft-Delete]")]
	public class DeactivatePaymentTypeByKey : ImplementsKey, IReturn<bool>
	{
	}
}
