/*
 * Contact method lookup record built on the typable base, so it carries ID, key, name, display
 * name and sort order.
 */
using System;
using System.Diagnostics;
using MileTro.Interfaces.Models;
using ServiceStack;

namespace MileTro.Models
{
	[Api("Contact Method Object")]
	[DebuggerStepThrough]
	[DebuggerDisplay("ContactMethodModel (ID:{ID} K:{Key} N:{Name})")]
	public class ContactMethodModel
		: TypableBaseModel
		, IContactMethodModel
	{ }
}
