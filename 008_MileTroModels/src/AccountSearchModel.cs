using MileTro.Interfaces.Models;
using ServiceStack;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MileTro.Models
{
	public class AccountSearchModel : ContactableBaseSearchModel, IAccountSearchModel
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

		#region Status

		/// <summary>
		/// Gets or sets the status identifier. Exact Match Equation.
		/// </summary>
		/// <value>
		/// The status identifier.
		/// </value>
		[ApiMember(Name="StatusID", DataType="int?", ParameterType="body", IsRequired=false, Description="The Status ID for objects")]
		public Int32? StatusID { get; set; }

		/// <summary>
		/// NOT equal. Gets or sets the excluded status identifier. Exact Match Equation.
		/// </summary>
		/// <value>
		/// The excluded status identifier.
		/// </value>
		[ApiMember(Name="ExcludedStatusID", DataType="int?", ParameterType="body", IsRequired=false, Description="The Status ID for objects to specifically exclude")]
		public Int32? ExcludedStatusID { get; set; }

		/// <summary>
		/// NOT in array. Gets or sets the excluded status i ds.
		/// </summary>
		/// <value>
		/// The excluded status i ds.
		/// </value>
		[ApiMember(Name="ExcludedStatusIDs", DataType="int?", ParameterType="body", IsRequired=false, Description="The Status IDs for objects to specifically exclude")]
		public Int32?[] ExcludedStatusIDs { get; set; }

		/// <summary>
		/// Gets or sets the key of the status. Exact Match Equation.
		/// </summary>
		/// <value>
		/// The key of the status.
		/// </value>
		[ApiMember(Name="StatusKey", DataType="string", ParameterType="body", IsRequired=false, Description="The Status Key for objects")]
		public String StatusKey { get; set; }

		/// <summary>
		/// NOT equal. Gets or sets the excluded status key. 
		/// </summary>
		/// <value>
		/// The excluded status key.
		/// </value>
		[ApiMember(Name="ExcludedStatusKey", DataType="string", ParameterType="body", IsRequired=false, Description="The Status Key for objects to specifically exclude")]
		public String ExcludedStatusKey { get; set; }

		/// <summary>
		/// NOT in array. Gets or sets the excluded status keys.
		/// </summary>
		/// <value>
		/// The excluded status keys.
		/// </value>
		[ApiMember(Name="ExcludedStatusKeys", DataType="string", ParameterType="body", IsRequired=false, Description="The Status Keys for objects to specifically exclude")]
		public String[] ExcludedStatusKeys { get; set; }

		/// <summary>
		/// Gets or sets the name of the status. Exact Match Equation.
		/// </summary>
		/// <value>
		/// The name of the status.
		/// </value>
		[ApiMember(Name="StatusName", DataType="string", ParameterType="body", IsRequired=false, Description="The Status Name for objects")]
		public String StatusName { get; set; }

		/// <summary>
		/// NOT equal. Gets or sets the name of the excluded status.
		/// </summary>
		/// <value>
		/// The name of the excluded status.
		/// </value>
		[ApiMember(Name="ExcludedStatusName", DataType="string", ParameterType="body", IsRequired=false, Description="The Status Name for objects to specifically exclude")]
		public String ExcludedStatusName { get; set; }

		/// <summary>
		/// NOT in array. Gets or sets the excluded status names.
		/// </summary>
		/// <value>
		/// The excluded status names.
		/// </value>
		[ApiMember(Name="ExcludedStatusNames", DataType="string", ParameterType="body", IsRequired=false, Description="The Status Names for objects to specifically exclude")]
		public String[] ExcludedStatusNames { get; set; }

		/// <summary>
		/// Gets or sets the display name of the status. Contains Match Equation.
		/// </summary>
		/// <value>
		/// The display name of the status.
		/// </value>
		[ApiMember(Name="StatusDisplayName", DataType="string", ParameterType="body", IsRequired=false, Description="The Status Display Name for objects")]
		public String StatusDisplayName { get; set; }

		/// <summary>
		/// NOT like. Gets or sets the display name of the excluded status.
		/// </summary>
		/// <value>
		/// The display name of the excluded status.
		/// </value>
		[ApiMember(Name="ExcludedStatusDisplayName", DataType="string", ParameterType="body", IsRequired=false, Description="The Status Display Name for objects to specifically exclude")]
		public String ExcludedStatusDisplayName { get; set; }

		/// <summary>
		/// NOT like. Gets or sets the display names of the excluded status.
		/// </summary>
		/// <value>
		/// The display names of the excluded status.
		/// </value>
		[ApiMember(Name="ExcludedStatusDisplayNames", DataType="string", ParameterType="body", IsRequired=false, Description="The Status Display Names for objects to specifically exclude")]
		public String[] ExcludedStatusDisplayNames { get; set; }
		
		#endregion

		#region Contact

		/// <summary>
		/// Gets or sets the contact identifier. Exact Match Equation.
		/// </summary>
		/// <value>
		/// The contact identifier.
		/// </value>
		[ApiMember(Name="ContactID", IsRequired=false, DataType="int?", ParameterType="body", Description="Will return the with object this ID if set")]
		public Int32? ContactID { get; set; }
		
		/// <summary>
		/// Gets or sets the name of the contact first. Contains Match Equation.
		/// </summary>
		/// <value>
		/// The name of the contact first.
		/// </value>
		[ApiMember(Name="ContactFirstName", IsRequired=false, DataType="string", ParameterType="body", Description="Will return objects with same or similar First Names (Case-Insensitive)")]
		public String ContactFirstName { get; set; }
		
		/// <summary>
		/// Gets or sets the name of the contact last. Contains Match Equation.
		/// </summary>
		/// <value>
		/// The name of the contact last.
		/// </value>
		[ApiMember(Name="ContactLastName", IsRequired=false, DataType="string", ParameterType="body", Description="Will return objects with same or similar Last Names (Case-Insensitive)")]
		public String ContactLastName { get; set; }
		
		/// <summary>
		/// Gets or sets the contact phone. Contains Match Equation.
		/// </summary>
		/// <value>
		/// The contact phone.
		/// </value>
		[ApiMember(Name="ContactPhone", IsRequired=false, DataType="string", ParameterType="body", Description="Will return objects with same or similar Phone Numbers (Case-Insensitive, checks Phones 1, 2 and 3)")]
		public String ContactPhone { get; set; }
		
		/// <summary>
		/// Gets or sets the contact fax. Contains Match Equation.
		/// </summary>
		/// <value>
		/// The contact fax.
		/// </value>
		[ApiMember(Name="ContactFax", IsRequired=false, DataType="string", ParameterType="body", Description="Will return objects with same or similar Fax Numbers (Case-Insensitive)")]
		public String ContactFax { get; set; }
		
		/// <summary>
		/// Gets or sets the contact email. Contains Match Equation.
		/// </summary>
		/// <value>
		/// The contact email.
		/// </value>
		[ApiMember(Name="Email", IsRequired=false, DataType="string", ParameterType="body", Description="Will return objects with same or similar Email Addresses (Case-Insensitive)")]
		public String ContactEmail { get; set; }
		#endregion

		#region Attributes

		[ApiMember(Name="AttributesToInclude", IsRequired=false, Description="Account Attributes to Include For Search", ParameterType="body", DataType="List<string>")]
		public List<string> AttributesToInclude { get; set; }

		[ApiMember(Name="Attributes", IsRequired=false, Description="Account Attributes For Search", ParameterType="body", DataType="List<AttributeModel>")]
		public List<AttributeModel> Attributes { get; set; }

		List<IAttributeModel> IAccountSearchModel.Attributes
		{
			get { return (Attributes == null) ? null : Attributes.Cast<IAttributeModel>().ToList(); }
			set { Attributes = (value == null) ? null : value.Cast<AttributeModel>().ToList(); }
		}

		[ApiMember(Name="AttributeName", IsRequired=false, Description="Account Attribute Name For Search", ParameterType="body", DataType="string")]
		public string AttributeName { get; set; }

		[ApiMember(Name="AttributeValue", IsRequired=false, Description="Account Attribute Value For Search", ParameterType="body", DataType="string")]
		public string AttributeValue { get; set; }
		#endregion

		[ApiMember(Name="NameOrCustomKey", IsRequired=false, Description="Account Name or Custom Key will search either as a contains", ParameterType="body", DataType="string")]
		public string NameOrCustomKey { get; set; }
	}
}
