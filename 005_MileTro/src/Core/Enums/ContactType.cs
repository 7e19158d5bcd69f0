namespace MileTro.Core.Enums
{
    /// <summary>
    /// The type of contact record, in filtering and security regards.
    /// </summary>
    public enum ContactType
    {
        /// <summary>User contact record, most can have several of these.</summary>
        User = 1, 
        /// <summary>Billing contact record, most can have several of these.</summary>
        Billing = 2, 
        /// <summary>Shipping contact record, most can have several of these.</summary>
        Shipping = 3, 
        /// <summary>Contact record used consistent account information, should have only ONE.</summary>
        Account = 4
    }
}
