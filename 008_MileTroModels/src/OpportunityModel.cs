/*
 * Carries a sales opportunity between services: its stage, type, delivery instructions, purchase
 * order, close date and two optional probabilities, with links to an account and up to three
 * contacts. Each link is held both as an ID and as a concrete model. Explicit interface properties
 * expose those models as interface types and cast back to the concrete model on set.
 */
using MileTro.Interfaces.Models;

namespace MileTro.Models
{
	public class OpportunityModel : BaseModel, IOpportunityModel
	{
		public string StageName { get; set; }
		public string Type { get; set; }
		public string DeliveryInstructions { get; set; }
		public string PurchaseOrder { get; set; }
		public System.Nullable<System.DateTime> CloseDate { get; set; }
		public System.Nullable<decimal> ProbabilityOfClose { get; set; }
		public System.Nullable<decimal> ProbabilityOfWin { get; set; }

		public int AccountID { get; set; }
		public AccountModel Account { get; set; }
		/// <summary>
		/// Setting through the interface casts, so a value that is not an AccountModel throws
		/// InvalidCastException, while null passes through.
		/// </summary>
		IAccountModel IOpportunityModel.Account { get { return Account; } set { Account = (AccountModel)value; } }
		
		public System.Nullable<int> PrimaryContactID { get; set; }
		public ContactModel PrimaryContact { get; set; }
		IContactModel IOpportunityModel.PrimaryContact { get { return PrimaryContact; } set { PrimaryContact = (ContactModel)value; } }
		
		public System.Nullable<int> ClientProjectContactID { get; set; }
		public ContactModel ClientProjectContact { get; set; }
		IContactModel IOpportunityModel.ClientProjectContact { get { return ClientProjectContact; } set { ClientProjectContact = (ContactModel)value; } }
		
		public System.Nullable<int> OFTDeliveryContactID { get; set; }
		public ContactModel OFTDeliveryContact { get; set; }
		IContactModel IOpportunityModel.OFTDeliveryContact { get { return OFTDeliveryContact; } set { OFTDeliveryContact = (ContactModel)value; } }

	}
}
