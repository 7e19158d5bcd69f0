/*
 * Concrete type lookup record that uses only the inherited ID, key, name, display name and sort
 * order.
 */
using System;
using System.Diagnostics;
using MileTro.Interfaces.Models;
using ServiceStack;

namespace MileTro.Models
{
	[Api("Type Object")]
	[DebuggerStepThrough]
	[DebuggerDisplay("TypeModel (ID:{ID} K:{Key} N:{Name})")]
	public class TypeModel
		: TypableBaseModel
		, ITypeModel
	{ }
}
