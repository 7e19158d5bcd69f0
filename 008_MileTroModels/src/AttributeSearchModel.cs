using MileTro.Interfaces.Models;
using ServiceStack;
using System;

namespace MileTro.Models
{
	public class AttributeSearchModel : TypableBaseSearchModel, IAttributeSearchModel
	{
		#region Type

		/// <summary>
		/// Gets or sets the type identifier. Exact Match Equation.
		/// </summary>
		/// <value>
		/// The type identifier.
		/// </value>
		[ApiMember(Name="TypeID", DataType="int?", ParameterType="body", IsRequired=false, Description="The Type ID for objects")]
		public int? TypeID { get; set; }

		/// <summary>
		/// NOT equal. Gets or sets the excluded type identifier. Exact Match Equation.
		/// </summary>
		/// <value>
		/// The excluded type identifier.
		/// </value>
		[ApiMember(Name="ExcludedTypeID", DataType="int?", ParameterType="body", IsRequired=false, Description="The Type ID for objects to specifically exclude")]
		public Int32? ExcludedTypeID { get; set; }

		/// <summary>
		/// NOT in array. Gets or sets the excluded type i ds.
		/// </summary>
		/// <value>
		/// The excluded type i ds.
		/// </value>
		[ApiMember(Name="ExcludedTypeIDs", DataType="int?[]", ParameterType="body", IsRequired=false, Description="The Type IDs for objects to specifically exclude")]
		public Int32?[] ExcludedTypeIDs { get; set; }

		/// <summary>
		/// Gets or sets the key of the type. Exact Match Equation.
		/// </summary>
		/// <value>
		/// The key of the type.
		/// </value>
		[ApiMember(Name="TypeKey", DataType="string", ParameterType="body", IsRequired=false, Description="The Type Key for objects")]
		public String TypeKey { get; set; }

		/// <summary>
		/// NOT equal. Gets or sets the excluded type key. 
		/// </summary>
		/// <value>
		/// The excluded type key.
		/// </value>
		[ApiMember(Name="ExcludedTypeKey", DataType="string", ParameterType="body", IsRequired=false, Description="The Type Key for objects to specifically exclude")]
		public String ExcludedTypeKey { get; set; }

		/// <summary>
		/// NOT in array. Gets or sets the excluded type keys.
		/// </summary>
		/// <value>
		/// The excluded type keys.
		/// </value>
		[ApiMember(Name="ExcludedTypeKeys", DataType="string[]", ParameterType="body", IsRequired=false, Description="The Type Keys for objects to specifically exclude")]
		public String[] ExcludedTypeKeys { get; set; }

		/// <summary>
		/// Gets or sets the name of the type. Exact Match Equation.
		/// </summary>
		/// <value>
		/// The name of the type.
		/// </value>
		[ApiMember(Name="TypeName", DataType="string", ParameterType="body", IsRequired=false, Description="The Type Name for objects")]
		public String TypeName { get; set; }

		/// <summary>
		/// NOT equal. Gets or sets the name of the excluded type.
		/// </summary>
		/// <value>
		/// The name of the excluded type.
		/// </value>
		[ApiMember(Name="ExcludedTypeName", DataType="string", ParameterType="body", IsRequired=false, Description="The Type Name for objects to specifically exclude")]
		public String ExcludedTypeName { get; set; }

		/// <summary>
		/// NOT in array. Gets or sets the excluded type names.
		/// </summary>
		/// <value>
		/// The excluded type names.
		/// </value>
		[ApiMember(Name="ExcludedTypeNames", DataType="string[]", ParameterType="body", IsRequired=false, Description="The Type Names for objects to specifically exclude")]
		public String[] ExcludedTypeNames { get; set; }

		/// <summary>
		/// Gets or sets the display name of the type. Contains Match Equation.
		/// </summary>
		/// <value>
		/// The display name of the type.
		/// </value>
		[ApiMember(Name="TypeDisplayName", DataType="string", ParameterType="body", IsRequired=false, Description="The Type Display Name for objects")]
		public String TypeDisplayName { get; set; }

		/// <summary>
		/// NOT like. Gets or sets the display name of the excluded type.
		/// </summary>
		/// <value>
		/// The display name of the excluded type.
		/// </value>
		[ApiMember(Name="ExcludedTypeDisplayName", DataType="string", ParameterType="body", IsRequired=false, Description="The Type Display Name for objects to specifically exclude")]
		public String ExcludedTypeDisplayName { get; set; }

		/// <summary>
		/// NOT like. Gets or sets the display names of the excluded type.
		/// </summary>
		/// <value>
		/// The display names of the excluded type.
		/// </value>
		[ApiMember(Name="TypeDisplayName", DataType="string[]", ParameterType="body", IsRequired=false, Description="The Type Display Names for objects to specifically exclude")]
		public String[] ExcludedTypeDisplayNames { get; set; }

		#endregion

		[ApiMember(Name="IncludeGeneralWithTypeName", DataType="bool?", ParameterType="body", IsRequired=false)]
		public bool? IncludeGeneralWithTypeName { get; set; }

		/// <summary>
		/// Filters attributes based on a Category Parent ID
		/// </summary>
		[ApiMember(Name="CategoryParentID", DataType="int?", ParameterType="body", IsRequired=false, Description="Category Parent ID")]
		public int? CategoryParentID { get; set; }

		/// <summary>
		/// Filters attributes based on a Category ID
		/// </summary>
		[ApiMember(Name="CategoryID", DataType="int?", ParameterType="body", IsRequired=false, Description="Category ID")]
		public int? CategoryID { get; set; }
	}
}
