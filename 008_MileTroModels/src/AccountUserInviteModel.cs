/*
 * A pending invitation between two users, with the names, e-mails and user types of sender and
 * receiver and the status name.
 */
using MileTro.Interfaces.Models;

namespace MileTro.Models
{
	public class AccountUserInviteModel : IAccountUserInviteModel
	{
		public int AccountUserID { get; set; }
		public string SenderFirstName { get; set; }
		public string SenderLastName { get; set; }
		public string SenderEmail { get; set; }
		public string SenderUserType { get; set; }
		public string ReceiverFirstName { get; set; }
		public string ReceiverLastName { get; set; }
		public string ReceiverEmail { get; set; }
		public string ReceiverUserType { get; set; }
		public string Status { get; set; }
	}
}
