/*
 * Search filter for product associations by type, matched by ID, key, name or display name. Each
 * criterion has one include field and two exclude fields, a single value and an array. All of them
 * are optional body parameters documented for ServiceStack.
 */
using System;
using ServiceStack;
using MileTro.Interfaces.Models;

namespace MileTro.Models
{
	public class ProductAssociationSearchModel : BaseSearchModel, IProductAssociationSearchModel
	{
		#region Type

		/// <summary>
		/// TypeID selects objects of a type, while ExcludedTypeID and ExcludedTypeIDs name types to
		/// leave out. The single and array forms are separate fields, so a caller may set either or
		/// both.
		/// </summary>
		[ApiMember(Name = "TypeID", DataType = "int?", ParameterType = "body", IsRequired = false, Description = "The Type ID for objects")]
		public int? TypeID { get; set; }

		[ApiMember(Name = "ExcludedTypeID", DataType = "int?", ParameterType = "body", IsRequired = false, Description = "The Type ID for objects to specifically exclude")]
		public int? ExcludedTypeID { get; set; }

		/// <summary>
		/// The array elements are nullable ints, so a null entry can appear in the list.
		/// </summary>
		[ApiMember(Name = "ExcludedTypeIDs", DataType = "int?[]", ParameterType = "body", IsRequired = false, Description = "The Type IDs for objects to specifically exclude")]
		public int?[] ExcludedTypeIDs { get; set; }

		[ApiMember(Name = "TypeKey", DataType = "string", ParameterType = "body", IsRequired = false, Description = "The Type Key for objects")]
		public string TypeKey { get; set; }

		[ApiMember(Name = "ExcludedTypeKey", DataType = "string", ParameterType = "body", IsRequired = false, Description = "The Type Key for objects to specifically exclude")]
		public string ExcludedTypeKey { get; set; }

		/// <summary>
		/// String arrays may be null or empty, and the model itself puts no limit on their length.
		/// </summary>
		[ApiMember(Name = "ExcludedTypeKeys", DataType = "string[]", ParameterType = "body", IsRequired = false, Description = "The Type Keys for objects to specifically exclude")]
		public string[] ExcludedTypeKeys { get; set; }

		[ApiMember(Name = "TypeName", DataType = "string", ParameterType = "body", IsRequired = false, Description = "The Type Name for objects")]
		public string TypeName { get; set; }

		[ApiMember(Name = "ExcludedTypeName", DataType = "string", ParameterType = "body", IsRequired = false, Description = "The Type Name for objects to specifically exclude")]
		public string ExcludedTypeName { get; set; }

		[ApiMember(Name = "ExcludedTypeNames", DataType = "string[]", ParameterType = "body", IsRequired = false, Description = "The Type Names for objects to specifically exclude")]
		public string[] ExcludedTypeNames { get; set; }

		/// <summary>
		/// Display name is a separate criterion from TypeName, with its own single and array
		/// exclude fields.
		/// </summary>
		[ApiMember(Name = "TypeDisplayName", DataType = "string", ParameterType = "body", IsRequired = false, Description = "The Type Display Name for objects")]
		public string TypeDisplayName { get; set; }

		[ApiMember(Name = "ExcludedTypeDisplayName", DataType = "string", ParameterType = "body", IsRequired = false, Description = "The Type Display Name for objects to specifically exclude")]
		public string ExcludedTypeDisplayName { get; set; }

		[ApiMember(Name = "ExcludedTypeDisplayNames", DataType = "string[]", ParameterType = "body", IsRequired = false, Description = "The Type Display Names for objects to specifically exclude")]
		public string[] ExcludedTypeDisplayNames { get; set; }

		#endregion Type
	}
}
