/*
 * A user type, flagged as administrator, customer, both or neither.
 */
using MileTro.Interfaces.Models;

namespace MileTro.Models
{
    public class UserTypeModel : TypableBaseModel, IUserTypeModel
    {
        public bool IsAdministrator { get; set; }
        public bool IsCustomer { get; set; }
    }
}
