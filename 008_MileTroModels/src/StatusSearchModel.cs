/*
 * Filter for statuses that uses only inherited fields: ID and Name from the nameable search base,
 * plus DisplayName.
 */
using System;
using System.Diagnostics;
using MileTro.Interfaces.Models;
using ServiceStack;

namespace MileTro.Models
{
	[Api("Status Searchable Base Object")]
	[DebuggerStepThrough]
	[DebuggerDisplay("StatusSearchModel (ID:{ID} N:{Name})")]
	public class StatusSearchModel
		: StatusableBaseSearchModel
		, IStatusSearchModel
	{ }
}
