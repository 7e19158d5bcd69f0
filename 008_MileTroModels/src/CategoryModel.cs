/*
 * Carries one category across the API. The ServiceStack ApiMember attributes describe the body
 * fields, and explicit interface members expose the same data through the MileTro interface types.
 * On every read, each interface list property copies the stored concrete list into a new list. On
 * every write, it casts the items back into a new concrete list, so null stays null both ways.
 * Setters reached through an interface accept only the concrete model classes, and any other
 * implementation fails with an InvalidCastException.
 */
namespace MileTro.Models
{
    using MileTro.Interfaces.Models;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using ServiceStack;

    /// <summary>
    /// This is the category entity.
    /// </summary>
    public class CategoryModel
        : NameableBaseModel
        , ICategoryModel
    {
        /// <summary>
        /// TypeID, Type, TypeKey and TypeName are independent auto-properties, so assigning one
        /// here leaves the other three as they were.
        /// </summary>
        [ApiMember(Name = "TypeID", IsRequired = true, DataType = "int", ParameterType = "body", Description = "Identifier for the Type of this Category, required if no CategoryTypeModel present")]
        public int TypeID { get; set; }

        [ApiMember(Name = "Type", IsRequired = true, DataType = "CategoryTypeModel", ParameterType = "body", Description = "Model for Type of this Category, required if no TypeID present")]
        public CategoryTypeModel Type { get; set; }
        /// <summary>
        /// A null value casts to null without error, but an ICategoryTypeModel that is not a
        /// CategoryTypeModel throws InvalidCastException when assigned through the interface.
        /// </summary>
        ICategoryTypeModel IHaveATypeBaseModel<ICategoryTypeModel>.Type { get { return Type; } set { Type = (CategoryTypeModel)value; } }

        [ApiMember(Name = "TypeKey", IsRequired = true, DataType = "string", ParameterType = "body", Description = "Key for the Type of this Category, read-only")]
        public string TypeKey { get; set; }

        [ApiMember(Name = "TypeName", IsRequired = true, DataType = "string", ParameterType = "body", Description = "Name for the Type of this Category, read-only")]
        public string TypeName { get; set; }

        /// <summary>
        /// Each of the five Seo strings is optional, unchecked, and may be null.
        /// </summary>
        [ApiMember(Name = "SeoKeywords", IsRequired = false, DataType = "string", ParameterType = "body", Description = "SEO Keywords to use in the Meta tags of the page for this object")]
        public string SeoKeywords { get; set; }

        [ApiMember(Name = "SeoUrl", IsRequired = false, DataType = "string", ParameterType = "body", Description = "SEO URL to use to link to the page for this object")]
        public string SeoUrl { get; set; }

        [ApiMember(Name = "SeoDescription", IsRequired = false, DataType = "string", ParameterType = "body", Description = "SEO Description to use in the Meta tags of the page for this object")]
        public string SeoDescription { get; set; }

        [ApiMember(Name = "SeoMetaData", IsRequired = false, DataType = "string", ParameterType = "body", Description = "SEO General Meta Data to use in the Meta tags of the page for this object")]
        public string SeoMetaData { get; set; }

        [ApiMember(Name = "SeoPageTitle", IsRequired = false, DataType = "string", ParameterType = "body", Description = "SEO Page Title to use in the Meta tags of the page for this object")]
        public string SeoPageTitle { get; set; }

        /// <summary>
        /// ParentID and Parent are stored separately, so setting the ID does not load or clear the
        /// Parent object, and the reverse also holds.
        /// </summary>
        public int? ParentID { get; set; }

        public CategoryModel Parent { get; set; }
        /// <summary>
        /// Assigning through the interface casts to CategoryModel, so any other ICategoryModel
        /// implementation throws InvalidCastException, while null passes through.
        /// </summary>
        ICategoryModel IHaveAParentBaseModel<ICategoryModel>.Parent { get { return Parent; } set { Parent = (CategoryModel)value; } }

        public List<CategoryModel> Children { get; set; }
        /// <summary>
        /// Reading through the interface builds a new list every time. For example, if Children
        /// holds 2 items and a caller adds a third to the returned list, Children.Count stays 2.
        /// Writing casts each item, so one item that is not a CategoryModel throws
        /// InvalidCastException while the new list is built.
        /// </summary>
        List<ICategoryModel> IHaveAParentBaseModel<ICategoryModel>.Children { get { return Children == null ? null : Children.ToList<ICategoryModel>(); } set { Children = value == null ? null : value.Cast<CategoryModel>().ToList(); } }

        /// <summary>
        /// HasChildren is a stored flag that is not computed from Children, so it can be true while
        /// Children is null or empty.
        /// </summary>
        [ApiMember(Name = "HasChildren", IsRequired = false, DataType = "bool", ParameterType = "body", Description = "Whether or not the object has child objects (read-only)")]
        public bool HasChildren { get; set; }
        
        [ApiMember(Name = "Attributes", IsRequired = false, DataType = "List<AttributeModel>", ParameterType = "body", Description = "A list of extending Attributes for the this object")]
        public List<AttributeModel> Attributes { get; set; }
        /// <summary>
        /// Both directions copy into a new list, as with Children. Writing a list that contains any
        /// IAttributeModel that is not an AttributeModel throws InvalidCastException.
        /// </summary>
        List<IAttributeModel> IHaveAttributesBaseModel.Attributes { get { return Attributes == null ? null : Attributes.Cast<IAttributeModel>().ToList<IAttributeModel>(); } set { Attributes = value == null ? null : value.Cast<AttributeModel>().ToList(); } }

        [ApiMember(Name = "DisplayName", IsRequired = false, Description = "Display Name", ParameterType = "body", DataType = "string")]
        public string DisplayName { get; set; }

        [ApiMember(Name = "SortOrder", IsRequired = false, Description = "Category Sort Order", ParameterType = "body", DataType = "int?")]
        public int? SortOrder { get; set; }

        /// <summary>
        /// IsVisible and IncludeInMenu are plain bools, so an omitted value defaults to false
        /// instead of staying unset.
        /// </summary>
        [ApiMember(Name = "IsVisible", IsRequired = true, Description = "Category is Visible", ParameterType = "body", DataType = "bool")]
        public bool IsVisible { get; set; }

        [ApiMember(Name = "IncludeInMenu", IsRequired = true, Description = "Show category in menu", ParameterType = "body", DataType = "bool")]
        public bool IncludeInMenu { get; set; }

        /// <summary>
        /// A null HandlingCharge means no charge value is set, which is distinct from an explicit
        /// 0.
        /// </summary>
        [ApiMember(Name = "HandlingCharge", IsRequired = false, Description = "Category Shipping and Handling Charge", ParameterType = "body", DataType = "decimal?")]
        public decimal? HandlingCharge { get; set; }

        [ApiMember(Name = "HeaderContent", IsRequired = false, Description = "Category Header Content", ParameterType = "body", DataType = "string")]
        public string HeaderContent { get; set; }

        [ApiMember(Name = "SidebarContent", IsRequired = false, Description = "Category Sidebar Content", ParameterType = "body", DataType = "string")]
        public string SidebarContent { get; set; }

        [ApiMember(Name = "FooterContent", IsRequired = false, Description = "Category Footer Content", ParameterType = "body", DataType = "string")]
        public string FooterContent { get; set; }

        [ApiMember(Name = "Images", IsRequired = false, Description = "Category Images", ParameterType = "body", DataType = "List<FileModel>")]
        public List<FileModel> Images { get; set; }
        /// <summary>
        /// Images and Documents share the FileModel element type but are held in separate lists.
        /// Each interface member copies on read and casts on write.
        /// </summary>
        List<IFileModel> ICategoryModel.Images { get { return Images == null ? null : Images.ToList<IFileModel>(); } set { Images = value == null ? null : value.Cast<FileModel>().ToList(); } }

        [ApiMember(Name = "Documents", IsRequired = false, Description = "Category Documents", ParameterType = "body", DataType = "List<FileModel>")]
        public List<FileModel> Documents { get; set; }
        List<IFileModel> ICategoryModel.Documents { get { return Documents == null ? null : Documents.ToList<IFileModel>(); } set { Documents = value == null ? null : value.Cast<FileModel>().ToList(); } }

        [ApiMember(Name = "Documents", IsRequired = false, Description = "Category Reviews", ParameterType = "body", DataType = "List<FileModel>")]
        public List<CategoryReviewModel> Reviews { get; set; }
        /// <summary>
        /// The interface getter returns a new list of the same CategoryReviewModel objects. Changes
        /// to a returned item reach the stored review, but adding or removing items does not change
        /// the stored list.
        /// </summary>
        List<ICategoryReviewModel> ICategoryModel.Reviews { get { return Reviews == null ? null : Reviews.ToList<ICategoryReviewModel>(); } set { Reviews = value == null ? null : value.Cast<CategoryReviewModel>().ToList(); } }

        [ApiMember(Name = "Documents", IsRequired = false, Description = "Category Products", ParameterType = "body", DataType = "List<FileModel>")]
        public List<ProductCategoryModel> ProductCategories { get; set; }
        /// <summary>
        /// Writing through the interface requires every item to be a ProductCategoryModel, and a
        /// null list is stored as null.
        /// </summary>
        List<IProductCategoryModel> ICategoryModel.ProductCategories { get { return ProductCategories == null ? null : ProductCategories.ToList<IProductCategoryModel>(); } set { ProductCategories = value == null ? null : value.Cast<ProductCategoryModel>().ToList(); } }
    }
}
