using System;
using System.Diagnostics;
using MileTro.Interfaces.Models;
using ServiceStack;

namespace MileTro.Models
{
	/// <summary>
	/// The TypableBaseSearchModel is a model with ID, Name, Key and DisplayName.
	/// It serves as the base class for all Type Searches.
	/// </summary>
	[Api("Type Searchable Base Object")]
	[DebuggerStepThrough]
	[DebuggerDisplay("TypableBaseSearchModel (ID:{ID} N:{Name})")]
	public class TypableBaseSearchModel
		: NameableBaseSearchModel
		, ITypableBaseSearchModel
	{
		/// <summary>
		/// Gets or sets the friendly name to display on the site.
		/// </summary>
		[ApiMember(Name = "DisplayName", DataType = "string", IsRequired = false, ParameterType = "body", Description = "Display Name of the Object")]
		public string DisplayName { get; set; }
	}
}
