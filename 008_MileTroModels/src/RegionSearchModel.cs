/*
 * Region search filter adding an optional region code and country ID to the inherited name-based
 * criteria.
 */
using MileTro.Interfaces.Models;
using ServiceStack;

namespace MileTro.Models
{
	public class RegionSearchModel : NameableBaseSearchModel, IRegionSearchModel
	{
		[ApiMember(Name = "Code", DataType = "string", ParameterType = "body", Description = "The Region Code", IsRequired = false)]
		public string Code { get; set; }
		/// <summary>
		/// Nullable so an omitted country stays null, not 0.
		/// </summary>
		[ApiMember(Name = "CountryID", DataType = "int?", ParameterType = "body", Description = "The Country ID", IsRequired = false)]
		public int? CountryID { get; set; }
	}
}
