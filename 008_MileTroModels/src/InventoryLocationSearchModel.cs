/*
 * Inventory location search filter that adds country name, state name and postal code to the
 * inherited contact-based criteria, all optional body fields.
 */
using MileTro.Interfaces.Models;
using ServiceStack;

namespace MileTro.Models
{
	public class InventoryLocationSearchModel : ContactableBaseSearchModel, IInventoryLocationSearchModel
	{
		#region Extended Properties / Search Values - Relationship Filters
		[ApiMember(Name = "CountryName", Description = "Country Name", DataType = "string", ParameterType = "body", IsRequired = false)]
		public string CountryName { get; set; }
		[ApiMember(Name = "StateName", Description = "State Name", DataType = "string", ParameterType = "body", IsRequired = false)]
		public string StateName { get; set; }
		/// <summary>
		/// Kept as a string, so codes with leading zeros or letters survive unchanged.
		/// </summary>
		[ApiMember(Name = "PostalCode", Description = "Postal Code", DataType = "string", ParameterType = "body", IsRequired = false)]
		public string PostalCode { get; set; }
		#endregion
	}
}
