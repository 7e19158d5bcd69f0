/*
 * Device reading type search filter on the typable search base, which gives it a DisplayName
 * criterion on top of the nameable ones.
 */
using System;
using System.Diagnostics;
using MileTro.Interfaces.Models;
using ServiceStack;

namespace MileTro.Models
{
	[Api("DeviceReadingType Searchable Base Object")]
	[DebuggerStepThrough]

	[DebuggerDisplay("DeviceReadingTypeSearchModel (ID:{ID} N:{Name})")]
	public class DeviceReadingTypeSearchModel
		: TypableBaseSearchModel
		, IDeviceReadingTypeSearchModel
	{
	}
}
