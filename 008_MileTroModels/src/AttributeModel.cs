/*
 * An attribute value with an optional parent, a child list, a type, an option list and several
 * flags, reachable both as concrete models and through the IAttributeModel interfaces. Each
 * explicit interface member reads and writes the matching concrete property, casting or copying
 * between interface and concrete types as it goes. ToString builds a one-line summary from
 * whichever identifying fields are set, then adds each option's own summary.
 */
using System;
using MileTro.Interfaces.Models;
using System.Collections.Generic;
using System.Text;
using ServiceStack;
using System.Linq;

namespace MileTro.Models
{
	public class AttributeModel : TypableBaseModel, IAttributeModel
	{
		/// <summary>
		/// The ID of the (optional) Parent Attribute of this Attribute.
		/// </summary>
		[ApiMember(Name="ParentID", IsRequired=false, DataType="int?", ParameterType="body", Description="Parent Attribute Value ID, optional")]
		public int? ParentID { get; set; }

		/// <summary>
		/// Model of the (optional) Parent Attribute of this Attribute.
		/// </summary>
		[ApiMember(Name="Parent", IsRequired=false, DataType="AttributeModel", ParameterType="body", Description="Parent Attribute Value, optional")]
		public AttributeModel Parent { get; set; }
		/// <summary>
		/// Reading returns the concrete parent as the interface. Writing casts it back, so null
		/// clears Parent, but any other IAttributeModel implementation throws InvalidCastException.
		/// </summary>
		IAttributeModel IAttributeModel.Parent { get { return Parent; } set { Parent = (AttributeModel)value; } }
		[ApiMember(Name="Children", IsRequired=false, DataType="List<AttributeModel>", ParameterType="body", Description="Child Attribute Values")]
		public List<AttributeModel> Children { get; set; }
		/// <summary>
		/// Each get copies Children into a new list, so adding to or removing from the returned
		/// list leaves Children unchanged. Set also copies, and an element that is not an
		/// AttributeModel makes ToList throw InvalidCastException. Null stays null in both
		/// directions.
		/// </summary>
		List<IAttributeModel> IAttributeModel.Children { get { return (Children == null) ? null : Children.Cast<IAttributeModel>().ToList(); } set { Children = (value == null) ? null : value.Cast<AttributeModel>().ToList(); } }
		
		/// <summary>
		/// The ID of the Type that is associated with this Attribute.
		/// </summary>
		[ApiMember(Name="TypeID", IsRequired=true, DataType="int", ParameterType="body", Description="Identifier for the Type of this Attribute, required if no TypeModel present")]
		public int TypeID { get; set; }

		/// <summary>
		/// Model of the Type that is associated with this Attribute.
		/// </summary>
		[ApiMember(Name="Type", IsRequired=true, DataType="TypeModel", ParameterType="body", Description="Model for Type of this Attribute, required if no TypeID present")]
		public new TypeModel Type { get; set; }
		/// <summary>
		/// Routes the interface's Type to the hiding property declared with new, so callers using
		/// the interface see this TypeModel and not the base member of the same name.
		/// </summary>
		ITypeModel IHaveATypeBaseModel<ITypeModel>.Type { get { return Type; } set { Type = (TypeModel)value; } }

		/// <summary>
		/// The Key of the Type that is associated with this Attribute.
		/// </summary>
		[ApiMember(Name="TypeKey", IsRequired=true, DataType="string", ParameterType="body", Description="Key for the Type of this Attribute, read-only")]
		public string TypeKey { get; set; }

		/// <summary>
		/// The Name of the Type that is associated with this Attribute.
		/// </summary>
		[ApiMember(Name="TypeName", IsRequired=true, DataType="string", ParameterType="body", Description="Name for the Type of this Attribute, read-only")]
		public string TypeName { get; set; }

		[ApiMember(Name="IsFilter", Description="Attribute Is Filter", IsRequired=false, ParameterType="body", DataType="bool")]
		public Boolean IsFilter { get; set; }

		[ApiMember(Name="IsPredefined", Description="Attribute Is Predefined", IsRequired=false, ParameterType="body", DataType="bool")]
		public Boolean IsPredefined { get; set; }

		[ApiMember(Name="IsMarkup", Description="Attribute Is Markup", IsRequired=false, ParameterType="body", DataType="bool?")]
		public Boolean? IsMarkup { get; set; }

		[ApiMember(Name="Inclusive", Description="Attribute Inlusive", IsRequired=false, ParameterType="body", DataType="bool?")]
		public bool? Inclusive { get; set; }

		[ApiMember(Name="Contains", Description="Attribute Contains", IsRequired=false, ParameterType="body", DataType="bool?")]
		public bool? Contains { get; set; }

		[ApiMember(Name="AttributeID", Description="Attribute ID", IsRequired=false, ParameterType="body", DataType="int?")]
		public int AttributeID { get; set; }

		[ApiMember(Name="AttributeKey", Description="Attribute Key", IsRequired=false, ParameterType="body", DataType="string")]
		public string AttributeKey { get; set; }

		[ApiMember(Name="ValueID", Description="Attribute Value ID", IsRequired=false, ParameterType="body", DataType="int?")]
		public int? ValueID { get; set; }

		[ApiMember(Name="ValueKey", Description="Attribute Value Key", IsRequired=false, ParameterType="body", DataType="string")]
		public string ValueKey { get; set; }

		[ApiMember(Name="Value", Description="Attribute Value", IsRequired=true, ParameterType="body", DataType="string")]
		public string Value { get; set; }

		[ApiMember(Name="ValueID", Description="Sales Item ID", IsRequired=false, ParameterType="body", DataType="int?")]
		public int? SalesItemID { get; set; }

		[ApiMember(Name="Options", Description="Attribute Options", IsRequired=false, ParameterType="body", DataType="List<AttributeOptionsModel>")]
		public List<AttributeOptionModel> Options { get; set; }

		/// <summary>
		/// Uses the same copy-on-access conversion as Children, so changes made to the returned
		/// list do not reach Options.
		/// </summary>
		List<IAttributeOptionModel> IAttributeModel.Options { get { return (Options == null) ? null : Options.Cast<IAttributeOptionModel>().ToList(); } set { Options = (value == null) ? null : value.Cast<AttributeOptionModel>().ToList(); } }

		public override string ToString()
		{
			// Each part is appended only when it is present. For ID 5, Name "Color", Value "Red"
			// and TypeID 0 the result is "ID: 5  Name: Color Value: Red". The zero TypeID is left
			// out because only positive ones are shown.
			var s = new StringBuilder();
			if (ID != null) s.Append(string.Format("ID: {0} ", ID.Value));
			if (!string.IsNullOrEmpty(Name)) s.Append(string.Format(" Name: {0}", Name));
			if (!string.IsNullOrEmpty(Value))	s.Append(string.Format(" Value: {0}", Value));
			if (ValueID != null)	s.Append(string.Format(" ValueID: {0}", ValueID.Value));
			if (TypeID > 0) s.Append(string.Format(" TypeID: {0}", TypeID));
			if (!string.IsNullOrEmpty(TypeName))	s.Append(string.Format(" TypeName: {0}", TypeName));
			// This counter labels the options, and the 00 format pads it to two digits. The first
			// two options therefore read " Option 00: ..." and " Option 01: ...", each followed by
			// that option's own ToString text.
			var i = 0;
			// A null Options list adds nothing, just as an empty one does.
			if (Options != null)
			{
				foreach (var option in Options)
				{
					s.Append(string.Format(" Option {0:00}: {1}", i++, option));
				}
			}
			return s.ToString();
		}
	}
}
