/*
 * Report search filter on the nameable search base; its debugger display reads ID, Code, Key and
 * Name, none of which are declared here.
 */
using System;
using System.Diagnostics;

using MileTro.Interfaces.Models;

using ServiceStack;

namespace MileTro.Models
{
	[Api("Report Searchable Base Object")]
	[DebuggerStepThrough]
	[DebuggerDisplay("ReportSearchModel (ID:{ID} Code:{Code} Key:{Key} Name:{Name})")]
	public class ReportSearchModel
		: NameableBaseSearchModel
		, IReportSearchModel
	{ }
}
