/*
 * District search filter adding an optional district code and parent region ID to the inherited
 * name-based criteria.
 */
using MileTro.Interfaces.Models;
using ServiceStack;

namespace MileTro.Models
{
	public class DistrictSearchModel : NameableBaseSearchModel, IDistrictSearchModel
	{
		[ApiMember(Name = "Code", DataType = "string", ParameterType = "body", Description = "The District Code", IsRequired = false)]
		public string Code { get; set; }

		/// <summary>
		/// Nullable, so an omitted region stays null rather than 0.
		/// </summary>
		[ApiMember(Name = "RegionID", DataType = "int?", ParameterType = "body", Description = "The Region ID", IsRequired = false)]
		public int? RegionID { get; set; }
	}
}
