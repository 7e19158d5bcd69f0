/*
 * Tax rate tied to a district by DistrictID and by a loaded DistrictModel; the interface setter
 * casts, so other IDistrictModel types throw.
 */
using MileTro.Interfaces.Models;

namespace MileTro.Models
{
    public class TaxDistrictModel : NameableBaseModel, ITaxDistrictModel
    {
        public decimal Rate { get; set; }
        public int DistrictID { get; set; }
        public DistrictModel District { get; set; }
        IDistrictModel ITaxDistrictModel.District
        {
            get { return District; }
            set { District = (DistrictModel)value; }
        }
    }
}
