/*
 * Payment method record built directly on the nameable base, so it does not inherit the
 * DisplayName and SortOrder that the typable base adds.
 */
using System;
using System.Diagnostics;
using MileTro.Interfaces.Models;
using ServiceStack;

namespace MileTro.Models
{
	[Api("Payment Method Object")]
	[DebuggerStepThrough]
	[DebuggerDisplay("PaymentMethodModel (ID:{ID} K:{Key} N:{Name})")]
	public class PaymentMethodModel
		: NameableBaseModel
		, IPaymentMethodModel
	{
		// Base properties are sufficient
	}
}
