/*
 * Payment method search filter on the nameable search base, matching the model's choice of the
 * nameable base rather than the typable one.
 */
using System;
using System.Diagnostics;
using MileTro.Interfaces.Models;
using ServiceStack;

namespace MileTro.Models
{
	[Api("PaymentMethod Searchable Base Object")]
	[DebuggerStepThrough]

	[DebuggerDisplay("PaymentMethodSearchModel (ID:{ID} N:{Name})")]
	public class PaymentMethodSearchModel
		: NameableBaseSearchModel
		, IPaymentMethodSearchModel
	{
	}
}
