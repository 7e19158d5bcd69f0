/*
 * Adds two optional flags to the typable search filters, so user types can be filtered by their
 * administrator and customer flags.
 */
using MileTro.Interfaces.Models;
using ServiceStack;

namespace MileTro.Models
{
    public class UserTypeSearchModel : TypableBaseSearchModel, IUserTypeSearchModel
    {
        [ApiMember(Name = "IsAdministrator", IsRequired = false, DataType = "bool?", ParameterType = "body")]
        public bool? IsAdministrator { get; set; }
        [ApiMember(Name = "IsCustomer", IsRequired = false, DataType = "bool?", ParameterType = "body")]
        public bool? IsCustomer { get; set; }
    }
}
