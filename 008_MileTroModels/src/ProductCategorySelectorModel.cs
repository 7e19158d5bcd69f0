namespace MileTro.Models
{
    using MileTro.Interfaces.Models;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// This is the product category selector object to use when transfering information in and out of the controller methods.
    /// </summary>
    public class ProductCategorySelectorModel
        : NameableBaseModel
        , IProductCategorySelectorModel
    {
        public int? ParentID { get; set; }
        public int? SortOrder { get; set; }
        public bool? HasChildren { get; set; }
        public bool IsSelfSelected { get; set; }
        public bool IsChildSelected { get; set; }
        public List<ProductCategorySelectorModel> Children { get; set; }
        List<IProductCategorySelectorModel> IProductCategorySelectorModel.Children { get { return Children == null ? null : Children.ToList<IProductCategorySelectorModel>(); } set { Children = value == null ? null : value.Cast<ProductCategorySelectorModel>().ToList(); } }
    }
}
