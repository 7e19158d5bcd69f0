namespace MileTro.Core.Enums
{
    /// <summary>
    /// The way in which the value of a discount shall be applied or interpreted in calculations.
    /// </summary>
    public enum DiscountValueType
    {
        /// <summary>The value of the discount is a percentage.</summary>
        Percent,

        /// <summary>The value of the discount is an absolute amount.</summary>
        Ammount
    }
}
