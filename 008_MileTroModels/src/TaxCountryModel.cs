/*
 * Tax rate tied to a country by CountryID and by a loaded CountryModel; the interface setter
 * casts, so other ICountryModel types throw.
 */
using MileTro.Interfaces.Models;

namespace MileTro.Models
{
    public class TaxCountryModel : NameableBaseModel, ITaxCountryModel
    {
        public decimal Rate { get; set; }
        public int CountryID { get; set; }
        public CountryModel Country { get; set; }
        ICountryModel ITaxCountryModel.Country
        {
            get { return Country; }
            set { Country = (CountryModel)value; }
        }
    }
}
