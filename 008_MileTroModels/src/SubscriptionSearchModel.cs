/*
 * Search filter for subscriptions by owning account or user, each by ID or key.
 */
using MileTro.Interfaces.Models;

namespace MileTro.Models
{
	public class SubscriptionSearchModel : NameableBaseSearchModel, ISubscriptionSearchModel
	{
		public int? AccountID { get; set; }
		public string AccountKey { get; set; }
		public int? UserID { get; set; }
		public string UserKey { get; set; }
	}
}
