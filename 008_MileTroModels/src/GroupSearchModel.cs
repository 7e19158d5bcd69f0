using MileTro.Interfaces.Models;
using ServiceStack;
using System;

namespace MileTro.Models
{
    public class GroupSearchModel : NameableBaseSearchModel, IGroupSearchModel
	{
		#region Accessors

		/// <summary>
		/// Name of the group you want to fetch
		/// </summary>
		[ApiMember(Name = nameof(GroupName), IsRequired = true, ParameterType = "body", DataType = "string", Description = "Name of group to add to")]
		public String GroupName { get; set; }

		/// <summary>
		/// Patient's EHR number
		/// </summary>
		[ApiMember(Name = nameof(EHRNumber), IsRequired = true, ParameterType = "body", DataType = "string", Description = "Patient's EHR number")]
		public String EHRNumber { get; set; }

		#endregion
	}
}
