namespace MileTro.Core.Enums
{
    /// <summary>
    /// The types of records where items or line items, may be associate within a generic collection.
    /// </summary>
    public enum SalesItemCollectionSourceType
    {
        /// <summary>Sales Order.</summary>
        SalesOrder = 1, 

        /// <summary>Cart.</summary>
        Cart = 2, 

        /// <summary>Sales Invoice.</summary>
        SalesInvoice = 3, 

        /// <summary>Sales Quote.</summary>
        SalesQuote = 4,

        /// <summary>Purchase Order.</summary>
        PurchaseOrder = 5
    }
}
