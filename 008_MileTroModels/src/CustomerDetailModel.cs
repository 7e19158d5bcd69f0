/*
 * Carries a customer's company and money totals plus the linked contact, held both as IDs and as a
 * loaded ContactModel.
 */
using MileTro.Interfaces.Models;

namespace MileTro.Models
{
    public class CustomerDetailModel : BaseModel, ICustomerDetailModel
    {
        public string Company { get; set; }
        public decimal PurchasedAmount { get; set; }
        public decimal Balance { get; set; }
        public int ContactsUserID { get; set; }
        public int ContactsContactID { get; set; }
        public ContactModel ContactsContact { get; set; }
        IContactModel ICustomerDetailModel.ContactsContact
        {
            get { return ContactsContact; }
            // Casts, so any IContactModel that is not a ContactModel throws InvalidCastException;
            // null stays null.
            set { ContactsContact = (ContactModel)value; }
        }
    }
}
