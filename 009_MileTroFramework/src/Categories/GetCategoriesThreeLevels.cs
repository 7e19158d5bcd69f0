/*
 * Optional filters for the three-level category query. CategoryService copies all eleven
 * properties one to one into a CategorySearchModel, and no Authenticate attribute is applied.
 * Every value type here is nullable, so a filter the caller leaves out reaches the search model as
 * null instead of a default such as 0 or false. String filters likewise stay null when omitted.
 * The ApiMember attributes only describe the parameters for API documentation and do not change
 * binding.
 */
using MileTro.Models;
using ServiceStack;
using System.Collections.Generic;

namespace MileTro.Framework.Categories
{
	[Route("/Categories/Levels/Three/", "GET", Summary = "Use to get three levels of categories")]
	public class GetCategoriesThreeLevels : IReturn<List<CategoryModel>>
	{
		/// <summary>
		/// Null rather than 0 when absent, so the search model can tell "no product" apart from an
		/// ID value.
		/// </summary>
		[ApiMember(Name = "ProductID", Description = "Product ID", IsRequired = false, DataType = "int?", ParameterType = "body")]
		public int? ProductID { get; set; }

		[ApiMember(Name = "ID", Description = "Category ID", IsRequired = false, DataType = "int?", ParameterType = "body")]
		public int? ID { get; set; }

		/// <summary>
		/// Three-state value, where null leaves the menu filter unset in the search model.
		/// </summary>
		[ApiMember(Name = "IncludeInMenu", Description = "Set to specify if the query should only return categories that would be in the menu", IsRequired = false, DataType = "bool?", ParameterType = "body")]
		public bool? IncludeInMenu { get; set; }

		[ApiMember(Name = "ParentID", Description = "Parent ID", IsRequired = false, DataType = "int?", ParameterType = "body")]
		public int? ParentID { get; set; }

		/// <summary>
		/// Paired with AttributeName and AttributeValue, which are copied alongside it.
		/// </summary>
		[ApiMember(Name = "AttributeID", Description = "Attribute ID", IsRequired = false, DataType = "int?", ParameterType = "body")]
		public int? AttributeID { get; set; }

		[ApiMember(Name = "TypeID", Description = "Type ID", IsRequired = false, DataType = "int?", ParameterType = "body")]
		public int? TypeID { get; set; }

		[ApiMember(Name = "TypeName", Description = "Category Type Name", IsRequired = false, DataType = "string", ParameterType = "body")]
		public string TypeName { get; set; }

		[ApiMember(Name = "AttributeName", Description = "Attribute Name", IsRequired = false, DataType = "string", ParameterType = "body")]
		public string AttributeName { get; set; }

		[ApiMember(Name = "AttributeValue", Description ="Attribute Value", IsRequired = false, DataType = "string", ParameterType = "body")]
		public string AttributeValue { get; set; }

		/// <summary>
		/// Copied with ChildAttributeValue into matching search model properties.
		/// </summary>
		[ApiMember(Name = "ChildAttributeID", Description ="Child Attribute ID", IsRequired = false, DataType = "int?", ParameterType = "body")]
		public int? ChildAttributeID { get; set; }

		[ApiMember(Name = "ChildAttributeValue", Description ="Child Attribute Value", IsRequired = false, DataType = "string", ParameterType = "data")]
		public string ChildAttributeValue { get; set; }
	}
}
