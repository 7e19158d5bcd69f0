namespace MileTro.Core.Enums
{
    /// <summary>
    /// The types of items in a collection of sales records, like sales orders, invoices, or simply a cart.
    /// </summary>
    public enum ItemType
    {
        /// <summary>Standard line item.</summary>
        Item, 

        /// <summary>A discount that applies to the whole order.</summary>
        OrderDiscount, 

        /// <summary>A discount that applies to a product line item.</summary>
        ProductDiscount, 

        /// <summary>A discount that applies to the shipping item of an order.</summary>
        ShippingDiscount
    }
} 
