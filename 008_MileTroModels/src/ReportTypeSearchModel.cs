/*
 * Report type search filter on the typable search base, which adds DisplayName; its debugger
 * display reads Code and Key, which are not declared here.
 */
using System;
using System.Diagnostics;

using MileTro.Interfaces.Models;

using ServiceStack;

namespace MileTro.Models
{
	[Api("ReportType Searchable Base Object")]
	[DebuggerStepThrough]
	[DebuggerDisplay("ReportTypeSearchModel (ID:{ID} Code:{Code} Key:{Key} Name:{Name})")]
	public class ReportTypeSearchModel
		: TypableBaseSearchModel
		, IReportTypeSearchModel
	{ }
}
