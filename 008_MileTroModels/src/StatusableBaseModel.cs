using System;
using System.Diagnostics;
using MileTro.Interfaces.Models;
using ServiceStack;

namespace MileTro.Models
{
	/// <summary>
	/// The StatusableBaseModel is a skinny model with ID, Name, DisplayName, SortOrder.
	/// It serves as the base class for all the Statusables.
	/// </summary>
	[Api("StatusableBase Object")]
	[DebuggerStepThrough]
	[DebuggerDisplay("StatusableBaseModel (ID:{ID} K:{Key} N:{Name})")]
	public abstract class StatusableBaseModel
		: NameableBaseModel
		, IStatusableBaseModel
	{
		/// <summary>
		/// Gets or sets the friendly name to display on the site.
		/// </summary>
		[ApiMember(Name = "DisplayName", DataType = "string", IsRequired = false, ParameterType = "body", Description = "Display Name of the object")]
		public string DisplayName { get; set; }

		/// <summary>
		/// Gets or sets the sort order.
		/// </summary>
		[ApiMember(Name = "SortOrder", DataType = "int?", IsRequired = false, ParameterType = "body", Description = "Sort Order of the object")]
		public int? SortOrder { get; set; }
	}
}
