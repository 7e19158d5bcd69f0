using System;
using System.Diagnostics;
using MileTro.Interfaces.Models;
using ServiceStack;

namespace MileTro.Models
{
	/// <summary>
	/// The StatusableBaseSearchModel is a model with ID, Name, Key and DisplayName.
	/// It serves as the base class for all Status Searches.
	/// </summary>
	[Api("Status Searchable Base Object")]
	[DebuggerStepThrough]
	[DebuggerDisplay("StatusableBaseSearchModel (ID:{ID} N:{Name})")]
	public class StatusableBaseSearchModel
		: NameableBaseSearchModel
		, IStatusableBaseSearchModel
	{
		/// <summary>
		/// Gets or sets the friendly name to display on the site.
		/// </summary>
		[ApiMember(Name = "DisplayName", DataType = "string", IsRequired = false, ParameterType = "body", Description = "Display Name of the Object")]
		public string DisplayName { get; set; }
	}
}
