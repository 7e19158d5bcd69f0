/*
 * InterRegion search filter that takes all its criteria from the plain search base; the debugger
 * shows its ID.
 */
using System;
using System.Diagnostics;

using MileTro.Interfaces.Models;
using ServiceStack;

namespace MileTro.Models
{
	[Api("InterRegion Searchable Base Object")]
	[DebuggerStepThrough]

	[DebuggerDisplay("InterRegionSearchModel (ID:{ID})")]
	public class InterRegionSearchModel
		: BaseSearchModel
		, IInterRegionSearchModel
	{
	}
}
