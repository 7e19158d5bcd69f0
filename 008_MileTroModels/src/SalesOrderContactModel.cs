/*
 * Holds the name, postal address, phone and email of a contact on a sales order as plain settable
 * strings, with the country given both as text and as a nullable CountryID.
 */
namespace MileTro.Models
{
    using Interfaces.Models;

    public class SalesOrderContactModel : BaseModel, ISalesOrderContactModel
    {
        public string Name { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string PostalCode { get; set; }
        public string Country { get; set; }
        public int? CountryID { get; set; }
        public string Phone { get; set; }
        public string Email { get; set; }
    }
}
