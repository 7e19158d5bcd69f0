using MileTro.Interfaces.Models;
using ServiceStack;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MileTro.Models
{
	public class ContactSearchModel : ContactableBaseSearchModel, IContactSearchModel
	{
		#region Type Properties and Accessors

		/// <summary>
		/// Only populated when you want to filter on a particular Type
		/// </summary>
		[ApiMember(Name = nameof(TypeID), DataType = "int?", ParameterType = "body", IsRequired = false, Description = "The Type ID for objects")]
		public int? TypeID { get; set; }

		/// <summary>
		/// Only populated when you want to filter on a particular Type
		/// </summary>
		[ApiMember(Name = nameof(ExcludedTypeID), DataType = "int?", ParameterType = "body", IsRequired = false, Description = "The Type ID for objects to specifically exclude")]
		public int? ExcludedTypeID { get; set; }

		/// <summary>
		/// Only populated when you want to filter on a particular Type
		/// </summary>
		[ApiMember(Name = nameof(ExcludedTypeIDs), DataType = "int?[]", ParameterType = "body", IsRequired = false, Description = "The Type IDs for objects to specifically exclude")]
		public int?[] ExcludedTypeIDs { get; set; }

		/// <summary>
		/// Only populated when you want to filter on a particular Type
		/// </summary>
		[ApiMember(Name = nameof(TypeKey), DataType = "string", ParameterType = "body", IsRequired = false, Description = "The Type Key for objects")]
		public string TypeKey { get; set; }

		/// <summary>
		/// Only populated when you want to filter on a particular Type
		/// </summary>
		[ApiMember(Name = nameof(ExcludedTypeKey), DataType = "string", ParameterType = "body", IsRequired = false, Description = "The Type Key for objects to specifically exclude")]
		public string ExcludedTypeKey { get; set; }

		/// <summary>
		/// Only populated when you want to filter on a particular Type
		/// </summary>
		[ApiMember(Name = nameof(ExcludedTypeKeys), DataType = "string[]", ParameterType = "body", IsRequired = false, Description = "The Type Keys for objects to specifically exclude")]
		public string[] ExcludedTypeKeys { get; set; }

		/// <summary>
		/// Only populated when you want to filter on a particular Type
		/// </summary>
		[ApiMember(Name = nameof(TypeName), DataType = "string", ParameterType = "body", IsRequired = false, Description = "The Type Name for objects")]
		public string TypeName { get; set; }

		/// <summary>
		/// Only populated when you want to filter on a particular Type
		/// </summary>
		[ApiMember(Name = nameof(ExcludedTypeName), DataType = "string", ParameterType = "body", IsRequired = false, Description = "The Type Name for objects to specifically exclude")]
		public string ExcludedTypeName { get; set; }

		/// <summary>
		/// Only populated when you want to filter on a particular Type
		/// </summary>
		[ApiMember(Name = nameof(ExcludedTypeNames), DataType = "string[]", ParameterType = "body", IsRequired = false, Description = "The Type Names for objects to specifically exclude")]
		public string[] ExcludedTypeNames { get; set; }

		/// <summary>
		/// Only populated when you want to filter on a particular Type
		/// </summary>
		[ApiMember(Name = nameof(TypeDisplayName), DataType = "string", ParameterType = "body", IsRequired = false, Description = "The Type Display Name for objects")]
		public string TypeDisplayName { get; set; }

		/// <summary>
		/// Only populated when you want to filter on a particular Type
		/// </summary>
		[ApiMember(Name = nameof(ExcludedTypeDisplayName), DataType = "string", ParameterType = "body", IsRequired = false, Description = "The Type Display Name for objects to specifically exclude")]
		public string ExcludedTypeDisplayName { get; set; }

		/// <summary>
		/// Only populated when you want to filter on a particular Type
		/// </summary>
		[ApiMember(Name = nameof(ExcludedTypeDisplayNames), DataType = "string[]", ParameterType = "body", IsRequired = false, Description = "The Type Display Names for objects to specifically exclude")]
		public string[] ExcludedTypeDisplayNames { get; set; }

		#endregion

		#region Attributes

		// Values that must be in the results
		public List<String> AttributesToInclude { get; set; }

		/// <summary>
		/// Fill in these attributes to narrow search results based on what's returned here in the model.
		/// </summary>
		public List<AttributeModel> Attributes { get; set; }
		List<IAttributeModel> IContactSearchModel.Attributes { get { return Attributes?.ToList<IAttributeModel>(); } set { Attributes = value?.Cast<AttributeModel>().ToList(); } }

		#endregion


	}
}
