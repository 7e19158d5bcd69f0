/*
 * Holds the optional filters a caller can send when searching payments. Type and status can each
 * be matched by ID, key, name or display name, and for each of these there is one value to match,
 * one value to exclude and an array of values to exclude. The payment-specific fields follow,
 * covering references, card details and the IDs of the related card type, contact and method. The
 * ApiMember attributes only feed ServiceStack's API metadata; they do not change the property
 * types or how values are bound.
 */
using System;
using MileTro.Interfaces.Models;
using ServiceStack;

namespace MileTro.Models
{
    public class PaymentSearchModel : BaseSearchModel, IPaymentSearchModel
    {
		#region Type Properties
		/// <summary>
		/// Nullable, so an unset filter can be told apart from an ID of zero; every filter here is
		/// optional, as IsRequired = false declares.
		/// </summary>
		[ApiMember(Name = "TypeID", DataType = "int?", ParameterType = "body", IsRequired = false, Description = "The Type ID for objects")]
		public int? TypeID { get; set; }
		/// <summary>
		/// A type can be set to match and to exclude at the same time, and the single and array
		/// exclusions can both be filled; nothing in this class checks them against each other, so
		/// the code that reads the model decides how they combine.
		/// </summary>
		[ApiMember(Name = "ExcludedTypeID", DataType = "int?", ParameterType = "body", IsRequired = false, Description = "The Type ID for objects to specifically exclude")]
		public int? ExcludedTypeID { get; set; }
		/// <summary>
		/// The array elements are themselves nullable, so an array such as { 3, null } is possible,
		/// and the array stays null unless something assigns it.
		/// </summary>
		[ApiMember(Name = "ExcludedTypeIDs", DataType = "int?[]", ParameterType = "body", IsRequired = false, Description = "The Type IDs for objects to specifically exclude")]
		public int?[] ExcludedTypeIDs { get; set; }
		/// <summary>
		/// Key, name and display name offer the same match and exclude choices as the ID filters,
		/// but by text.
		/// </summary>
		[ApiMember(Name = "TypeKey", DataType = "string", ParameterType = "body", IsRequired = false, Description = "The Type Key for objects")]
		public string TypeKey { get; set; }
		[ApiMember(Name = "ExcludedTypeKey", DataType = "string", ParameterType = "body", IsRequired = false, Description = "The Type Key for objects to specifically exclude")]
		public string ExcludedTypeKey { get; set; }
		[ApiMember(Name = "ExcludedTypeKeys", DataType = "string[]", ParameterType = "body", IsRequired = false, Description = "The Type Keys for objects to specifically exclude")]
		public string[] ExcludedTypeKeys { get; set; }
		[ApiMember(Name = "TypeName", DataType = "string", ParameterType = "body", IsRequired = false, Description = "The Type Name for objects")]
		public string TypeName { get; set; }
		[ApiMember(Name = "ExcludedTypeName", DataType = "string", ParameterType = "body", IsRequired = false, Description = "The Type Name for objects to specifically exclude")]
		public string ExcludedTypeName { get; set; }
		[ApiMember(Name = "ExcludedTypeNames", DataType = "string[]", ParameterType = "body", IsRequired = false, Description = "The Type Names for objects to specifically exclude")]
		public string[] ExcludedTypeNames { get; set; }
		[ApiMember(Name = "TypeDisplayName", DataType = "string", ParameterType = "body", IsRequired = false, Description = "The Type Display Name for objects")]
		public string TypeDisplayName { get; set; }
		[ApiMember(Name = "ExcludedTypeDisplayName", DataType = "string", ParameterType = "body", IsRequired = false, Description = "The Type Display Name for objects to specifically exclude")]
		public string ExcludedTypeDisplayName { get; set; }
		[ApiMember(Name = "ExcludedTypeDisplayNames", DataType = "string[]", ParameterType = "body", IsRequired = false, Description = "The Type Display Names for objects to specifically exclude")]
		public string[] ExcludedTypeDisplayNames { get; set; }
		#endregion Type Properties

		#region Status Properties
		/// <summary>
		/// Status filters repeat the type pattern for each of ID, key, name and display name: one
		/// value to match, one to exclude and an array to exclude.
		/// </summary>
		[ApiMember(Name = "StatusID", DataType = "int?", ParameterType = "body", IsRequired = false, Description = "The Status ID for objects")]
		public int? StatusID { get; set; }
		[ApiMember(Name = "ExcludedStatusID", DataType = "int?", ParameterType = "body", IsRequired = false, Description = "The Status ID for objects to specifically exclude")]
		public int? ExcludedStatusID { get; set; }
		[ApiMember(Name = "ExcludedStatusIDs", DataType = "int?", ParameterType = "body", IsRequired = false, Description = "The Status IDs for objects to specifically exclude")]
		public int?[] ExcludedStatusIDs { get; set; }
		[ApiMember(Name = "StatusKey", DataType = "string", ParameterType = "body", IsRequired = false, Description = "The Status Key for objects")]
		public string StatusKey { get; set; }
		[ApiMember(Name = "ExcludedStatusKey", DataType = "string", ParameterType = "body", IsRequired = false, Description = "The Status Key for objects to specifically exclude")]
		public string ExcludedStatusKey { get; set; }
		[ApiMember(Name = "ExcludedStatusKeys", DataType = "string", ParameterType = "body", IsRequired = false, Description = "The Status Keys for objects to specifically exclude")]
		public string[] ExcludedStatusKeys { get; set; }
		[ApiMember(Name = "StatusName", DataType = "string", ParameterType = "body", IsRequired = false, Description = "The Status Name for objects")]
		public string StatusName { get; set; }
		[ApiMember(Name = "ExcludedStatusName", DataType = "string", ParameterType = "body", IsRequired = false, Description = "The Status Name for objects to specifically exclude")]
		public string ExcludedStatusName { get; set; }
		[ApiMember(Name = "ExcludedStatusNames", DataType = "string", ParameterType = "body", IsRequired = false, Description = "The Status Names for objects to specifically exclude")]
		public string[] ExcludedStatusNames { get; set; }
		[ApiMember(Name = "StatusDisplayName", DataType = "string", ParameterType = "body", IsRequired = false, Description = "The Status Display Name for objects")]
		public string StatusDisplayName { get; set; }
		[ApiMember(Name = "ExcludedStatusDisplayName", DataType = "string", ParameterType = "body", IsRequired = false, Description = "The Status Display Name for objects to specifically exclude")]
		public string ExcludedStatusDisplayName { get; set; }
		[ApiMember(Name = "ExcludedStatusDisplayNames", DataType = "string", ParameterType = "body", IsRequired = false, Description = "The Status Display Names for objects to specifically exclude")]
		public string[] ExcludedStatusDisplayNames { get; set; }
		#endregion Status Properties

		#region Custom Properties
		/// <summary>
		/// Identifiers of the payment itself and of the customer and payment as an outside system
		/// holds them; as strings they fit any format that system uses, including leading zeros.
		/// </summary>
		[ApiMember(Name = "ReferenceNo", IsRequired = false, DataType = "string", ParameterType = "body", Description = "The Reference Number")]
        public string ReferenceNo { get; set; }
		[ApiMember(Name = "ExternalCustomerID", IsRequired = false, DataType = "string", ParameterType = "body", Description = "The external customer ID")]
		public string ExternalCustomerID { get; set; }
		[ApiMember(Name = "ExternalPaymentID", IsRequired = false, DataType = "string", ParameterType = "body", Description = "The external payment ID")]
		public string ExternalPaymentID { get; set; }
		/// <summary>
		/// Meant for the last four digits of the card, per its description; as a string it keeps
		/// leading zeros, so 0421 stays "0421" instead of becoming 421 as an int would.
		/// </summary>
		[ApiMember(Name = "CardMask", IsRequired = false, DataType = "string", ParameterType = "body", Description = "Input the last four number of the card")]
		public string CardMask { get; set; }
		[ApiMember(Name = "TransactionNumber", IsRequired = false, DataType = "string", ParameterType = "body", Description = "The Transaction Number")]
		public string TransactionNumber { get; set; }
		/// <summary>
		/// Links to a card type, billing contact and payment method by ID; null means no value was
		/// given.
		/// </summary>
		[ApiMember(Name = "CardTypeID", IsRequired = false, DataType = "int?", ParameterType = "body", Description = "Card Type ID")]
		public int? CardTypeID { get; set; }
		[ApiMember(Name = "BillingContactID", IsRequired = false, DataType = "int?", ParameterType = "body", Description = "Billing Contact ID")]
		public int? BillingContactID { get; set; }
		[ApiMember(Name = "PaymentMethodID", IsRequired = false, DataType = "int?", ParameterType = "body", Description = "Payment Method ID")]
		public int? PaymentMethodID { get; set; }
		#endregion Custom Properties
	}
}
