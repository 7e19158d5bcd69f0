/*
 * Tax rate tied to a region by RegionID and by a loaded RegionModel; the interface setter casts,
 * so other IRegionModel types throw.
 */
using MileTro.Interfaces.Models;

namespace MileTro.Models
{
    public class TaxRegionModel : NameableBaseModel, ITaxRegionModel
    {
        public decimal Rate { get; set; }
        public int RegionID { get; set; }
        public RegionModel Region { get; set; }
        IRegionModel ITaxRegionModel.Region
        {
            get { return Region; }
            set { Region = (RegionModel)value; }
        }
    }
}
