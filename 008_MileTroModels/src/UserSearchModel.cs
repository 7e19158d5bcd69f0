/*
 * Carries the filters a caller sends to search users, on top of the fields BaseSearchModel holds.
 * Each type and status filter comes in a family, keyed by ID, key, name or display name. Each
 * family has one value to match, one value to exclude and an array of values to exclude. The
 * ApiMember attributes only describe these fields for ServiceStack's API metadata, and none is
 * marked required. Every field is a nullable value or a reference, so any mix of them may be left
 * unset. The class holds no logic of its own.
 */
using MileTro.Interfaces.Models;
using ServiceStack;

namespace MileTro.Models
{
	public class UserSearchModel : BaseSearchModel, IUserSearchModel
	{
		/// <summary>
		/// Nullable so a request may omit it. The attribute's Name and DataType repeat the
		/// property's name and type, so the documented body field lines up with the serialized one.
		/// </summary>
		[ApiMember(Name = "TypeID", DataType = "int?", ParameterType = "body", IsRequired = false, Description = "The Type ID for objects")]
		public int? TypeID { get; set; }
		[ApiMember(Name = "ExcludedTypeID", DataType = "int?", ParameterType = "body", IsRequired = false, Description = "The Type ID for objects to specifically exclude")]
		public int? ExcludedTypeID { get; set; }
		/// <summary>
		/// The arrays are typed int?[], so single entries may be null as well as the array itself.
		/// An empty array and a null array both carry no IDs.
		/// </summary>
		[ApiMember(Name = "ExcludedTypeIDs", DataType = "int?[]", ParameterType = "body", IsRequired = false, Description = "The Type IDs for objects to specifically exclude")]
		public int?[] ExcludedTypeIDs { get; set; }
		/// <summary>
		/// Keys, names and display names are free strings that this class never checks. Null, empty
		/// and whitespace values are all kept exactly as given.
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
		/// <summary>
		/// The status filters mirror the type filters field for field: a single ID, key, name and
		/// display name to match, each with a single form and an array form to exclude.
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
		/// <summary>
		/// From here on the bare ApiMember attributes give no name, data type or description,
		/// unlike the fields above. The documentation for these fields carries only what
		/// ServiceStack works out from the property itself.
		/// </summary>
		[ApiMember]
		public string Name { get; set; }
		[ApiMember]
		public string Email { get; set; }
		[ApiMember]
		public string Username { get; set; }
		/// <summary>
		/// Nullable so the filter can be omitted; zero is a real value here, distinct from null,
		/// and is kept as sent.
		/// </summary>
		[ApiMember]
		public int? AccountID { get; set; }
		/// <summary>
		/// AdministratorsOnly and CustomersOnly are tri-state: null leaves the flag unset, and
		/// false is kept as a value distinct from null.
		/// </summary>
		[ApiMember]
		public bool? AdministratorsOnly { get; set; }
		[ApiMember]
		public bool? CustomersOnly { get; set; }
	}
}
