/*
 * Free-on-board search filter on the nameable search base with no fields of its own; the debugger
 * shows ID and Name.
 */
using System;
using System.Diagnostics;
using MileTro.Interfaces.Models;
using ServiceStack;

namespace MileTro.Models
{
	[Api("Free On Board Searchable Base Object")]
	[DebuggerStepThrough]

	[DebuggerDisplay("FreeOnBoardSearchModel (ID:{ID} N:{Name})")]
	public class FreeOnBoardSearchModel
		: NameableBaseSearchModel
		, IFreeOnBoardSearchModel
	{
	}
}
