#region using
using MileTro.Interfaces.Models;
using System;
using ServiceStack;
#endregion using

namespace MileTro.Models
{
	#region Email
	#region EmailQueue
	#region Search Models
	/// <summary>
	///   Search Parameters for the EmailQueue Model
	/// </summary>
	public class EmailQueueSearchModel : BaseSearchModel, IEmailQueueSearchModel
	{
		#region IHaveATypeBaseSearchModel
		/// <summary>
		/// The Type ID for objects
		/// </summary>
		[ApiMember(Name = "TypeID", DataType = "int?", ParameterType = "body", IsRequired = false, Description = "The Type ID for objects")]
		public int? TypeID { get; set; }

		/// <summary>
		/// The Type ID for objects to specifically exclude
		/// </summary>
		[ApiMember(Name = "ExcludedTypeID", DataType = "int?", ParameterType = "body", IsRequired = false, Description = "The Type ID for objects to specifically exclude")]
		public int? ExcludedTypeID { get; set; }

		/// <summary>
		/// The Type IDs for objects to specifically exclude
		/// </summary>
		[ApiMember(Name = "ExcludedTypeIDs", DataType = "int?[]", ParameterType = "body", IsRequired = false, Description = "The Type IDs for objects to specifically exclude")]
		public int?[] ExcludedTypeIDs { get; set; }

		/// <summary>
		/// The Type Key for objects
		/// </summary>
		[ApiMember(Name = "TypeKey", DataType = "string", ParameterType = "body", IsRequired = false, Description = "The Type Key for objects")]
		public string TypeKey { get; set; }

		/// <summary>
		/// The Type Key for objects to specifically exclude
		/// </summary>
		[ApiMember(Name = "ExcludedTypeKey", DataType = "string", ParameterType = "body", IsRequired = false, Description = "The Type Key for objects to specifically exclude")]
		public string ExcludedTypeKey { get; set; }

		/// <summary>
		/// The Type Keys for objects to specifically exclude
		/// </summary>
		[ApiMember(Name = "ExcludedTypeKeys", DataType = "string[]", ParameterType = "body", IsRequired = false, Description = "The Type Keys for objects to specifically exclude")]
		public string[] ExcludedTypeKeys { get; set; }

		/// <summary>
		/// The Type Name for objects
		/// </summary>
		[ApiMember(Name = "TypeName", DataType = "string", ParameterType = "body", IsRequired = false, Description = "The Type Name for objects")]
		public string TypeName { get; set; }

		/// <summary>
		/// The Type Name for objects to specifically exclude
		/// </summary>
		[ApiMember(Name = "ExcludedTypeName", DataType = "string", ParameterType = "body", IsRequired = false, Description = "The Type Name for objects to specifically exclude")]
		public string ExcludedTypeName { get; set; }

		/// <summary>
		/// The Type Names for objects to specifically exclude
		/// </summary>
		[ApiMember(Name = "ExcludedTypeNames", DataType = "string[]", ParameterType = "body", IsRequired = false, Description = "The Type Names for objects to specifically exclude")]
		public string[] ExcludedTypeNames { get; set; }

		/// <summary>
		/// The Type Display Name for objects
		/// </summary>
		[ApiMember(Name = "TypeDisplayName", DataType = "string", ParameterType = "body", IsRequired = false, Description = "The Type Display Name for objects")]
		public string TypeDisplayName { get; set; }

		/// <summary>
		/// The Type Display Name for objects to specifically exclude
		/// </summary>
		[ApiMember(Name = "ExcludedTypeDisplayName", DataType = "string", ParameterType = "body", IsRequired = false, Description = "The Type Display Name for objects to specifically exclude")]
		public string ExcludedTypeDisplayName { get; set; }

		/// <summary>
		/// The Type Display Names for objects to specifically exclude
		/// </summary>
		[ApiMember(Name = "ExcludedTypeDisplayNames", DataType = "string[]", ParameterType = "body", IsRequired = false, Description = "The Type Display Names for objects to specifically exclude")]
		public string[] ExcludedTypeDisplayNames { get; set; }
		#endregion IHaveATypeBaseSearchModel

		#region IHaveAStatusBaseSearchModel
		/// <summary>
		/// The Status ID for objects
		/// </summary>
		[ApiMember(Name = "StatusID", DataType = "int?", ParameterType = "body", IsRequired = false, Description = "The Status ID for objects")]
		public int? StatusID { get; set; }

		/// <summary>
		/// The Status ID for objects to specifically exclude
		/// </summary>
		[ApiMember(Name = "ExcludedStatusID", DataType = "int?", ParameterType = "body", IsRequired = false, Description = "The Status ID for objects to specifically exclude")]
		public int? ExcludedStatusID { get; set; }

		/// <summary>
		/// The Status IDs for objects to specifically exclude
		/// </summary>
		[ApiMember(Name = "ExcludedStatusIDs", DataType = "int?", ParameterType = "body", IsRequired = false, Description = "The Status IDs for objects to specifically exclude")]
		public int?[] ExcludedStatusIDs { get; set; }

		/// <summary>
		/// The Status Key for objects
		/// </summary>
		[ApiMember(Name = "StatusKey", DataType = "string", ParameterType = "body", IsRequired = false, Description = "The Status Key for objects")]
		public string StatusKey { get; set; }

		/// <summary>
		/// The Status Key for objects to specifically exclude
		/// </summary>
		[ApiMember(Name = "ExcludedStatusKey", DataType = "string", ParameterType = "body", IsRequired = false, Description = "The Status Key for objects to specifically exclude")]
		public string ExcludedStatusKey { get; set; }

		/// <summary>
		/// The Status Keys for objects to specifically exclude
		/// </summary>
		[ApiMember(Name = "ExcludedStatusKeys", DataType = "string", ParameterType = "body", IsRequired = false, Description = "The Status Keys for objects to specifically exclude")]
		public string[] ExcludedStatusKeys { get; set; }

		/// <summary>
		/// The Status Name for objects
		/// </summary>
		[ApiMember(Name = "StatusName", DataType = "string", ParameterType = "body", IsRequired = false, Description = "The Status Name for objects")]
		public string StatusName { get; set; }

		/// <summary>
		/// The Status Name for objects to specifically exclude
		/// </summary>
		[ApiMember(Name = "ExcludedStatusName", DataType = "string", ParameterType = "body", IsRequired = false, Description = "The Status Name for objects to specifically exclude")]
		public string ExcludedStatusName { get; set; }

		/// <summary>
		/// The Status Names for objects to specifically exclude
		/// </summary>
		[ApiMember(Name = "ExcludedStatusNames", DataType = "string", ParameterType = "body", IsRequired = false, Description = "The Status Names for objects to specifically exclude")]
		public string[] ExcludedStatusNames { get; set; }

		/// <summary>
		/// The Status Display Name for objects
		/// </summary>
		[ApiMember(Name = "StatusDisplayName", DataType = "string", ParameterType = "body", IsRequired = false, Description = "The Status Display Name for objects")]
		public string StatusDisplayName { get; set; }

		/// <summary>
		/// The Status Display Name for objects to specifically exclude
		/// </summary>
		[ApiMember(Name = "ExcludedStatusDisplayName", DataType = "string", ParameterType = "body", IsRequired = false, Description = "The Status Display Name for objects to specifically exclude")]
		public string ExcludedStatusDisplayName { get; set; }

		/// <summary>
		/// The Status Display Names for objects to specifically exclude
		/// </summary>
		[ApiMember(Name = "ExcludedStatusDisplayNames", DataType = "string", ParameterType = "body", IsRequired = false, Description = "The Status Display Names for objects to specifically exclude")]
		public string[] ExcludedStatusDisplayNames { get; set; }
		#endregion IHaveAStatusBaseSearchModel

		/// <summary>
		///   Addresses to send To
		/// </summary>
		public string AddressesTo { get; set; }

		/// <summary>
		///   Address to send From
		/// </summary>
		public string AddressFrom { get; set; }

		/// <summary>
		///   Subject of Email
		/// </summary>
		public string Subject { get; set; }

		/// <summary>
		///   Body of Email
		/// </summary>
		public string Body { get; set; }

		/// <summary>
		///   Is Html?
		/// </summary>
		public bool? IsHtml { get; set; }

		/// <summary>
		///   Does Email have Error?
		/// </summary>
		public bool? HasError { get; set; }

		/// <summary>
		///   TemplateID to use.
		/// </summary>
		public int? TemplateID { get; set; }
	}
	#endregion Search Models
	#endregion EmailQueue
	#region EmailTemplate
	/// <summary>
	///   EmailTemplates for Sending Emails
	/// </summary>
	public class EmailTemplateModel : NameableBaseModel, IEmailTemplateModel
	{
		/// <summary>
		///   Subject of Email
		/// </summary>
		public string Subject { get; set; }

		/// <summary>
		///   Body of Email
		/// </summary>
		public string Body { get; set; }
	}
	#region Search Models
	/// <summary>
	///   Search Parameters for the EmailTemplate Model
	/// </summary>
	public class EmailTemplateSearchModel : NameableBaseSearchModel, IEmailTemplateSearchModel
	{
		/// <summary>
		///   Subject of Email
		/// </summary>
		public string Subject { get; set; }

		/// <summary>
		///   Body of Email
		/// </summary>
		public string Body { get; set; }
	}
	#endregion Search Models
	#endregion EmailTemplate
	#endregion Email
}
