/*
 * Sales order payment search filter that uses only the plain search base's criteria; its debugger
 * display shows the ID.
 */
using System;
using System.Diagnostics;
using MileTro.Interfaces.Models;
using ServiceStack;

namespace MileTro.Models
{
	[Api("Sales Order Payment Searchable Base Object")]
	[DebuggerStepThrough]

	[DebuggerDisplay("SalesOrderPaymentSearchModel (ID:{ID})")]
	public class SalesOrderPaymentSearchModel
		: BaseSearchModel
		, ISalesOrderPaymentSearchModel
	{
	}
}
