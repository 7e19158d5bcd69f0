/*
 * Holds catalog metadata as a map from string keys to int-to-int dictionaries; the constructor
 * starts it as an empty map rather than null.
 */
namespace MileTro.Models
{
    using global::MileTro.Interfaces.Models;
    using System.Collections.Generic;

    public class ProductCatalogMetadata : IProductCatalogMetadata
    {
        public ProductCatalogMetadata()
        {
            this.controls = new Dictionary<string, Dictionary<int, int>>();
        }

        public Dictionary<string, Dictionary<int, int>> controls { get; set; }
    }
}
