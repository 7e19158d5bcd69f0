/*
 * Filter for searching account-to-price-point links. ServiceStack ApiMember attributes document
 * each field as an optional body parameter.
 */
using ServiceStack;
using MileTro.Interfaces.Models;

namespace MileTro.Models
{
	public class AccountPricePointSearchModel : BaseSearchModel, IAccountPricePointSearchModel
	{
		/// <summary>
		/// The ID filters are nullable so that a filter the caller leaves out stays null instead of
		/// defaulting to 0.
		/// </summary>
		[ApiMember(Name = "AccountID", Description = "Account ID for the search", DataType = "int?", ParameterType = "body", IsRequired = false)]
		public int? AccountID { get; set; }
		[ApiMember(Name = "AccountKey", Description = "Custom Key for the Account", DataType = "string", ParameterType = "body", IsRequired = false)]
		public string AccountKey { get; set; }
		/// <summary>
		/// AccountName and PricePointName filter on the name of the related entity, which
		/// AccountPricePointModel itself does not carry. They sit beside the ID and key filters for
		/// the same side.
		/// </summary>
		[ApiMember(Name = "AccountName", Description = "Name of the Account", DataType = "string", ParameterType = "body", IsRequired = false)]
		public string AccountName { get; set; }
		[ApiMember(Name = "PricePointID", Description = "Price Point ID for the search", DataType = "int?", ParameterType = "body", IsRequired = false)]
		public int? PricePointID { get; set; }
		[ApiMember(Name = "PricePointKey", Description = "Custom Key for the Price Point", DataType = "string", ParameterType = "body", IsRequired = false)]
		public string PricePointKey { get; set; }
		[ApiMember(Name = "PricePointName", Description = "Name of the Price Point", DataType = "string", ParameterType = "body", IsRequired = false)]
		public string PricePointName { get; set; }
	}
}
