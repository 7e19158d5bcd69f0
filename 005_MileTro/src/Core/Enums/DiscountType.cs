namespace MileTro.Core.Enums
{
    /// <summary>
    /// The type of discount, according to their intended application.
    /// </summary>
    public enum DiscountType
    {
        /// <summary>Discounts that intend to reduce the price of the whole order.</summary>
        Order,

        /// <summary>Discounts that intend to reduce the price of a line item for a product.</summary>
        Product,

        /// <summary>Discounts that intend to reduce the price of the shipping of the order. </summary>
        Shipping     
    }
}
