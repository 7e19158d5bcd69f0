/*
 * Describes shipping packages and the filters for finding them. PackageModel carries dimensions
 * and weight, plus optional fields that map a custom package onto a carrier's standard package.
 * PackageSearchModel adds cart and custom-package filters to the nameable search base.
 */
using MileTro.Interfaces.Models;
using ServiceStack;
using System.Linq;

namespace MileTro.Models
{
	public class PackageModel : NameableBaseModel, IPackageModel
	{
		/// <summary>
		/// Measurements are non-nullable decimals with no stated unit, so an unset value reads 0
		/// rather than missing.
		/// </summary>
		public decimal Weight { get; set; }
		public decimal Width { get; set; }
		public decimal Height { get; set; }
		public decimal Depth { get; set; }
		public bool IsCustom { get; set; }

		///--- This properties are to be mapped from the CustomPackageModel to a Carrier Standard Package (i.e. USPS).

		/// <summary>
		/// FICTITIOUS
		/// Used to store the number of items an original custom package was used for.
		/// for e.g: I created a Mailer package (USPS) And I fit( let's say ) upt to 10 items per package.
		/// Then the application has to be able to determine how many packages of the same kind it needs 
		/// given X number of items to ship.
		/// </summary>
		public decimal? PackageQuantity { get; set; }

		/// <summary>
		/// FICTITIOUS
		/// Reference Identifier number to Carrier Package.
		/// </summary>
		public string ItemCode { get; set; }

		/// <summary>
		/// FICTITIOUS
		/// Reference Identifier name to Carrier Package.
		/// </summary>
		public string ItemName { get; set; }
	}

	public class PackageSearchModel : NameableBaseSearchModel, IPackageSearchModel
	{
		/// <summary>
		/// Both filters are nullable, so a request can leave either one unset and send only the
		/// other.
		/// </summary>
		[ApiMember(Name = "CartID", IsRequired = false, DataType = "int?", ParameterType = "body")]
		public int? CartID { get; set; }

		[ApiMember(Name = "IsCustom", IsRequired = false, DataType = "bool?", ParameterType = "body")]
		public bool? IsCustom { get; set; }
	}
}
