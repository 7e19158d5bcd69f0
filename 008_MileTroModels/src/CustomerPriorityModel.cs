/*
 * Customer priority lookup record; like other typables, it carries ID, key, name, display name and
 * sort order, and nothing more.
 */
using System;
using System.Diagnostics;
using MileTro.Interfaces.Models;
using ServiceStack;

namespace MileTro.Models
{
	[Api("Customer Priority Object")]
	[DebuggerStepThrough]
	[DebuggerDisplay("CustomerPriorityModel (ID:{ID} K:{Key} N:{Name})")]
	public class CustomerPriorityModel
		: TypableBaseModel
		, ICustomerPriorityModel
	{ }
}
