/*
 * Ties a discount to one product type, holding each by ID and by model. The interface setters cast
 * and throw on implementations other than DiscountModel and TypeModel.
 */
using MileTro.Interfaces.Models;

namespace MileTro.Models
{
    public class DiscountTypeModel : BaseModel, IDiscountTypeModel
    {
        public int DiscountID { get; set; }
        public DiscountModel Discount { get; set; }
        IDiscountModel IDiscountTypeModel.Discount { get { return Discount; } set { Discount = (DiscountModel)value; } }

        public int ProductTypeID { get; set; }
        public TypeModel ProductType { get; set; }
        ITypeModel IDiscountTypeModel.ProductType { get { return ProductType; } set { ProductType = (TypeModel)value; } }
    }
}
