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
        Shipping,

        /// <summary>Discounts of an amount or percentage off the order.</summary>
        OrderAmount,

        /// <summary>Discounts of an amount or percentage off the shipping.</summary>
        ShippingAmount,

        /// <summary>Discounts on the selected products.</summary>
        ProductSelections,

        /// <summary>Discounts that set a fixed price on products.</summary>
        ProductFixed,

        /// <summary>Discounts that set a fixed shipping price.</summary>
        ShippingFixed,

        /// <summary>Discounts that apply to a group of items.</summary>
        Group
    }
}
