/*
 * A product-to-category link that holds both IDs, keys and a name, optional nested Category and
 * Product objects, and attributes in three forms: a list, a JSON string and a serializable
 * dictionary. Explicit interface properties expose the concrete nested objects as interface types.
 */
namespace MileTro.Models
{
    using System.Collections.Generic;
    using System.Linq;
    using MileTro.Core;
    using Interfaces.Models;
    using ServiceStack;

    public class ProductCategoryModel : BaseModel,IProductCategoryModel
    {
        public int? SortOrder { get; set; }

        public int CategoryID { get; set; }

        ICategoryModel IProductCategoryModel.Category
        {
            get { return Category; }
            // This is a direct cast, so assigning an ICategoryModel that is not a CategoryModel
            // throws InvalidCastException. Null passes through unchanged.
            set { Category = (CategoryModel)value; }
        }

        public CategoryModel Category { get; set; }

        public string CategoryKey { get; set; }
        
        public string CategoryName { get; set; }
            
        public int ProductID { get; set; }

        IProductModel IProductCategoryModel.Product
        {
            get { return Product; }
            // As with Category, a non-ProductModel implementation throws here, and null is
            // allowed.
            set { Product = (ProductModel)value; }
        }
        
        public ProductModel Product { get; set; }

        public string ProductKey { get; set; }

        List<IAttributeModel> IHaveAttributesBaseModel.Attributes
        {
            get { return Attributes != null ? Attributes.Cast<IAttributeModel>().ToList() : null; }
            // Each element is cast while the list is built, so one foreign IAttributeModel makes
            // the whole assignment throw.
            set { Attributes = (value != null) ? value.Cast<AttributeModel>().ToList() : null; }
        }

        [ApiMember(Name = "Attributes", IsRequired = false, DataType = "List<AttributeModel>", ParameterType = "body")]
        public List<AttributeModel> Attributes { get; set; }

        public string JsonAttributes { get; set; }

        public SerializableAttributesDictionary SerializableAttributes { get; set; }
    }
}
