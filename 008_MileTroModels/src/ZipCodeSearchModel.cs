/*
 * Search filter holding an optional numeric zip code on top of the base search criteria.
 */
using MileTro.Interfaces.Models;
using ServiceStack;

namespace MileTro.Models
{
	public class ZipCodeSearchModel : BaseSearchModel, IZipCodeSearchModel
	{
		[ApiMember(Name = "ZipCode", DataType = "int?", ParameterType = "body", Description = "Zip Code Number (5-digit)", IsRequired = false)]
		public int? ZipCode { get; set; }
	}
}
