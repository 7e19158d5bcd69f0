/*
 * Country search filter: the inherited name-based criteria plus an optional country code, sent in
 * the request body.
 */
using MileTro.Interfaces.Models;
using ServiceStack;

namespace MileTro.Models
{
	public class CountrySearchModel : NameableBaseSearchModel, ICountrySearchModel
	{
		[ApiMember(Name = "Code", DataType = "string", ParameterType = "body", Description = "The Country Code", IsRequired = false)]
		public string Code { get; set; }
	}
}
