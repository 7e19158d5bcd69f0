/*
 * Concrete status record that adds nothing to the inherited ID, key, name, display name and sort
 * order.
 */
using System;
using System.Diagnostics;
using MileTro.Interfaces.Models;
using ServiceStack;

namespace MileTro.Models
{
	[Api("Status Object")]
	[DebuggerStepThrough]
	[DebuggerDisplay("StatusModel (ID:{ID} K:{Key} N:{Name})")]
	public class StatusModel
		: StatusableBaseModel
		, IStatusModel
	{ }
}
