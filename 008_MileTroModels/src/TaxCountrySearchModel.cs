/*
 * Adds country and rate criteria to a nameable tax-country search.
 */
using MileTro.Interfaces.Models;
using ServiceStack;

namespace MileTro.Models
{
    public class TaxCountrySearchModel : NameableBaseSearchModel, ITaxCountrySearchModel
    {
        [ApiMember]
        public int? CountryID { get; set; }
        /// <summary>
        /// Rate is a non-nullable decimal, so an omitted rate reads as 0.
        /// </summary>
        [ApiMember]
        public decimal Rate { get; set; }
    }
}
