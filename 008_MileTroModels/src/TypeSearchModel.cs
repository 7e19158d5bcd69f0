/*
 * Type search filter that relies wholly on the typable search base, which adds DisplayName to
 * nameable criteria such as ID and Name.
 */
using System;
using System.Diagnostics;
using MileTro.Interfaces.Models;
using ServiceStack;

namespace MileTro.Models
{
	[Api("Type Searchable Base Object")]
	[DebuggerStepThrough]
	[DebuggerDisplay("TypeSearchModel (ID:{ID} N:{Name})")]
	public class TypeSearchModel
		: TypableBaseSearchModel
		, ITypeSearchModel
	{
		// The base properties are enough for now.
	}
}
