/*
 * Address search filter that adds country, region and district criteria to the contact-based
 * filters inherited from ContactableBaseSearchModel. Each of the three place levels offers the
 * same four optional fields: ID, custom key, name and description. Every field is nullable and
 * marked not required, so a client may send any mix of them in the request body. The ApiMember
 * attributes feed ServiceStack's API metadata with each field's name, type and documented matching
 * rule.
 */
using MileTro.Interfaces.Models;
using ServiceStack;

namespace MileTro.Models
{
	public class AddressSearchModel : ContactableBaseSearchModel, IAddressSearchModel
	{
		#region Relations

		/// <summary>
		/// Int? rather than int so an omitted ID stays null instead of arriving as 0.
		/// </summary>
		[ApiMember(Name = "CountryID", DataType = "int?", ParameterType = "body", Description = "Filter by the Related Country ID", IsRequired = false)]
		public int? CountryID { get; set; }

		/// <summary>
		/// Custom keys are documented as whole-value, case-insensitive matches, unlike the name and
		/// description fields, which are documented as contains matches.
		/// </summary>
		[ApiMember(Name = "CountryCustomKey", DataType = "string", ParameterType = "body", Description = "Filter by the Related Country CustomKey (Equals, Case-Insensitive)", IsRequired = false)]
		public string CountryCustomKey { get; set; }

		[ApiMember(Name = "CountryName", DataType = "string", ParameterType = "body", Description = "Filter by the Related Country Name (Contains, Case-Insensitive)", IsRequired = false)]
		public string CountryName { get; set; }

		[ApiMember(Name = "CountryDescription", DataType = "string", ParameterType = "body", Description = "Filter by the Related Country Description (Contains, Case-Insensitive)", IsRequired = false)]
		public string CountryDescription { get; set; }

		/// <summary>
		/// Region criteria stand apart from the country ones; nothing in this class checks that a
		/// given RegionID lies within the given CountryID.
		/// </summary>
		[ApiMember(Name = "RegionID", DataType = "int?", ParameterType = "body", Description = "Filter by the Related Region ID", IsRequired = false)]
		public int? RegionID { get; set; }

		[ApiMember(Name = "RegionCustomKey", DataType = "string", ParameterType = "body", Description = "Filter by the Related Region CustomKey (Equals, Case-Insensitive)", IsRequired = false)]
		public string RegionCustomKey { get; set; }

		[ApiMember(Name = "RegionName", DataType = "string", ParameterType = "body", Description = "Filter by the Related Region Name (Contains, Case-Insensitive)", IsRequired = false)]
		public string RegionName { get; set; }

		[ApiMember(Name = "RegionDescription", DataType = "string", ParameterType = "body", Description = "Filter by the Related Region Description (Contains, Case-Insensitive)", IsRequired = false)]
		public string RegionDescription { get; set; }

		/// <summary>
		/// District fields follow the same ID, key, name and description pattern as region and
		/// country.
		/// </summary>
		[ApiMember(Name = "DistrictID", DataType = "int?", ParameterType = "body", Description = "Filter by the Related District ID", IsRequired = false)]
		public int? DistrictID { get; set; }

		[ApiMember(Name = "DistrictCustomKey", DataType = "string", ParameterType = "body", Description = "Filter by the Related District CustomKey (Equals, Case-Insensitive)", IsRequired = false)]
		public string DistrictCustomKey { get; set; }

		[ApiMember(Name = "DistrictName", DataType = "string", ParameterType = "body", Description = "Filter by the Related District Name (Contains, Case-Insensitive)", IsRequired = false)]
		public string DistrictName { get; set; }

		[ApiMember(Name = "DistrictDescription", DataType = "string", ParameterType = "body", Description = "Filter by the Related District Description (Contains, Case-Insensitive)", IsRequired = false)]
		public string DistrictDescription { get; set; }
		#endregion

	}
}
