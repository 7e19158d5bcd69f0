/*
 * Search criteria that add a contacts user ID and an outstanding-only flag to BaseSearchModel.
 */
using MileTro.Interfaces.Models;

namespace MileTro.Models
{
    public class CustomerOrderSearchModel : BaseSearchModel, ICustomerOrderSearchModel
    {
        public int ContactsUserID { get; set; }
        public bool OutstandingOnly { get; set; }
    }
}
