/*
 * Pairs one product, held through its interface, with a list of integer variant IDs; neither
 * property has a default, so both start null until assigned.
 */
namespace MileTro.DataModel
{
    using System.Collections.Generic;
    using Interfaces.DataModel;

    public class ProductAndVariantIDs : IProductAndVariantIDs
    {
        /// <summary>
        /// Gets or sets the product.
        /// </summary>
        /// <value>The product.</value>
        public IProduct Product { get; set; }

        /// <summary>
        /// Gets or sets the variant i ds.
        /// </summary>
        /// <value>The variant i ds.</value>
        public List<int> VariantIDs { get; set; }
    }
}
