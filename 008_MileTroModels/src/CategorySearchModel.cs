/*
 * Carries the criteria for a category search. A type filter can be given by ID, key, name or
 * display name, and each form has a single-value and an array exclusion. Further nullable filters
 * cover menu inclusion, parent, product, attributes, a child and SEO URLs, and the base search
 * fields come from NameableBaseSearchModel. Every property here is nullable or a reference type,
 * so an unset criterion stays null and can be told apart from zero, false or an empty string.
 */
namespace MileTro.Models
{
    using MileTro.Interfaces.Models;
    using ServiceStack;
    using System;

    public class CategorySearchModel
        : NameableBaseSearchModel
        , ICategorySearchModel
    {
        /// <summary>
        /// TypeID and ExcludedTypeID can both be set at once because nothing here forces them
        /// apart. They can even hold the same number.
        /// </summary>
        [ApiMember(Name = "TypeID", DataType = "int?", ParameterType = "body", IsRequired = false, Description = "The Type ID for objects")]
        public int? TypeID { get; set; }
        
        [ApiMember(Name = "ExcludedTypeID", DataType = "int?", ParameterType = "body", IsRequired = false, Description = "The Type ID for objects to specifically exclude")]
        public int? ExcludedTypeID { get; set; }

        /// <summary>
        /// Both the array and its elements are nullable, so a request can send null, an empty
        /// array, or an array that contains null entries. The single ExcludedTypeID sits beside
        /// this array as a separate value.
        /// </summary>
        [ApiMember(Name = "ExcludedTypeIDs", DataType = "int?[]", ParameterType = "body", IsRequired = false, Description = "The Type IDs for objects to specifically exclude")]
        public int?[] ExcludedTypeIDs { get; set; }

        /// <summary>
        /// The key, name and display-name groups follow the same pattern as the ID group: one
        /// include value, one single exclusion and one array of exclusions.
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
        /// Unlike CategoryModel.IncludeInMenu, this is a nullable bool, so it has three states:
        /// null leaves the filter unset, and true or false choose a side.
        /// </summary>
        [ApiMember(Name = "IncludeInMenu", Description = "Include In Menu", ParameterType = "data", DataType = "bool?", IsRequired = false)]
        public bool? IncludeInMenu { get; set; }

        /// <summary>
        /// DisregardParents is also three-state: null is distinct from an explicit false.
        /// </summary>
        [ApiMember(Name = "DisregardParents", Description = "Disregard Parents", ParameterType = "data", DataType = "bool?", IsRequired = false)]
        public bool? DisregardParents { get; set; }

        /// <summary>
        /// ProductID, ParentID and ChildID are nullable ints, so leaving one out yields null, not
        /// 0.
        /// </summary>
        [ApiMember(Name = "ProductID", Description = "Product ID", ParameterType = "data", DataType = "int?", IsRequired = false)]
        public int? ProductID { get; set; }

        [ApiMember(Name = "ParentID", Description = "Parent ID", ParameterType = "data", DataType = "int?", IsRequired = false)]
        public int? ParentID { get; set; }

        /// <summary>
        /// AttributeID, AttributeName and AttributeValue are separate optional values, and nothing
        /// here requires them to be sent together.
        /// </summary>
        [ApiMember(Name = "AttributeID", Description = "Attribute ID", ParameterType = "data", DataType = "int?", IsRequired = false)]
        public int? AttributeID { get; set; }

        [ApiMember(Name = "AttributeName", Description = "Attribute Name", ParameterType = "data", DataType = "string", IsRequired = false)]
        public string AttributeName { get; set; }

        [ApiMember(Name = "AttributeValue", Description = "Attribute Value", ParameterType = "data", DataType = "string", IsRequired = false)]
        public string AttributeValue { get; set; }

        [ApiMember(Name = "ChildID", Description = "Child ID", ParameterType = "data", DataType = "int?", IsRequired = false)]
        public int? ChildID { get; set; }

        /// <summary>
        /// ChildAttributeID and ChildAttributeValue form the child-side counterpart of the
        /// attribute filters and are equally optional.
        /// </summary>
        [ApiMember(Name = "ChildAttributeID", Description = "Child Attribute ID", ParameterType = "data", DataType = "int?", IsRequired = false)]
        public int? ChildAttributeID { get; set; }

        [ApiMember(Name = "ChildAttributeValue", Description = "Child Attribute Value", ParameterType = "data", DataType = "string", IsRequired = false)]
        public string ChildAttributeValue { get; set; }

        /// <summary>
        /// ParentSEOURL and SEOURL are free strings with no format check in this class.
        /// </summary>
        [ApiMember(Name = "Parent SEOURL", Description = "Parent SEOURL", ParameterType = "data", DataType = "string", IsRequired = false)]
        public string ParentSEOURL { get; set; }

        [ApiMember(Name = "SEOURL", Description = "SEOURL", ParameterType = "data", DataType = "string", IsRequired = false)]
        public string SEOURL { get; set; }
    }
}
