/*
 * Describes a category type that can form its own hierarchy through ParentID, Parent and Children.
 * Its interface members cast values to CategoryTypeModel and copy lists into new ones, and Value
 * is an extra free-form string.
 */
namespace MileTro.Models
{
    using MileTro.Interfaces.Models;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using ServiceStack;

    public class CategoryTypeModel
        : TypableBaseModel
        , ICategoryTypeModel
    {
        [ApiMember(Name = "ParentID", IsRequired = false, DataType = "int?", ParameterType = "body", Description = "Parent Account ID, optional")]
        public int? ParentID { get; set; }

        [ApiMember(Name = "Parent", IsRequired = false, DataType = "CategoryTypeModel", ParameterType = "body", Description = "Parent Category Type information (read-only)")]
        public CategoryTypeModel Parent { get; set; }
        ICategoryTypeModel IHaveAParentBaseModel<ICategoryTypeModel>.Parent { get { return Parent; } set { Parent = (CategoryTypeModel)value; } }

        [ApiMember(Name = "Children", IsRequired = false, DataType = "List<CategoryTypeModel>", ParameterType = "body", Description = "Child Category Types")]
        public List<CategoryTypeModel> Children { get; set; }
        /// <summary>
        /// Reading through the interface returns a new list, so adding to it leaves Children
        /// unchanged. Writing a list that holds an ICategoryTypeModel that is not a
        /// CategoryTypeModel throws InvalidCastException.
        /// </summary>
        List<ICategoryTypeModel> IHaveAParentBaseModel<ICategoryTypeModel>.Children { get { return Children == null ? null : Children.ToList<ICategoryTypeModel>(); } set { Children = value == null ? null : value.Cast<CategoryTypeModel>().ToList(); } }

        /// <summary>
        /// HasChildren is stored, not derived from Children, so the two can disagree.
        /// </summary>
        [ApiMember(Name = "HasChildren", IsRequired = false, DataType = "bool", ParameterType = "body", Description = "Whether or not the object has child objects (read-only)")]
        public bool HasChildren { get; set; }

        public string Value { get; set; }
    }
}
