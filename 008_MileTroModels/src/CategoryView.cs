namespace MileTro.Models
{
    using MileTro.Interfaces.Models;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// This is the category object to use when transfering information in and out of the controller methods.
    /// Attributes are represented in the form of a List, each AttributeModel here is an extension of the Key Value Pair.
    /// </summary>
    public class CategoryView
        : ICategoryView
    {
        public int CategoryID { get; set; }
        public string Name { get; set; }
        public int CategoryTypeId { get; set; }
        public string CategoryType { get; set; }
        public string Description { get; set; }
        public string ImageSmall { get; set; }
        public string ImageMedium { get; set; }
        public int? ParentID { get; set; }
        public int? SortOrder { get; set; }
        public List<AttributeModel> Attributes { get; set; }
        List<IAttributeModel> ICategoryView.Attributes { get { return Attributes == null ? null : Attributes.ToList<IAttributeModel>(); } set { Attributes = value == null ? null : value.Cast<AttributeModel>().ToList(); } }

    }
}
