/*
 * Free-on-board record on the nameable base, so it skips the DisplayName and SortOrder that the
 * typable base adds.
 */
using System;
using System.Diagnostics;
using MileTro.Interfaces.Models;
using ServiceStack;

namespace MileTro.Models
{
	[Api("Free On Board Object")]
	[DebuggerStepThrough]
	[DebuggerDisplay("FreeOnBoardModel (ID:{ID} K:{Key} N:{Name})")]
	public class FreeOnBoardModel
		: NameableBaseModel
		, IFreeOnBoardModel
	{ }
}
