/*
 * Adds an optional region ID filter to a nameable tax-region search.
 */
using MileTro.Interfaces.Models;

namespace MileTro.Models
{
    public class TaxRegionSearchModel : NameableBaseSearchModel, ITaxRegionSearchModel
    {
        public int? RegionID { get; set; }
    }
}
