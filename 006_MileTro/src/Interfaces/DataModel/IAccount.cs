/*
 * Contract for an account entity. Shared base interfaces supply most of its members: contact,
 * parent, type, status, attribute value, note, SEO and optional contact. The members here add the
 * website, the tax and hold flags, the company, the payment term and the account's related
 * collections.
 */
namespace MileTro.Interfaces.DataModel
{
	using System.Collections.Generic;
	using MileTro.DataModel;

	/// <summary>
	/// The purpose of this class is to provide an interface to the corresponding data model.
	/// </summary>
	public partial interface IAccount : IContactableBase, IHaveAParentBase<Account>, IHaveATypeBase<AccountType>, IHaveAStatusBase<AccountStatus>, IHaveAttributeValuesBase<AccountAttribute>, IHaveNotesBase, IHaveSeoBase, IHaveANullableContactBase
	{
		string Website { get; set; }
		bool? IsTaxable { get; set; }
		bool IsOnHold { get; set; }
		Company Company { get; set; }
		/// <summary>
		/// The term id is nullable, so an account may have no AccountTerm.
		/// </summary>
		int? AccountTermID { get; set; }
		AccountTerm AccountTerm { get; set; }
		ICollection<AccountAddress> AccountAddresses { get; set; }
		ICollection<AccountPricePoint> AccountPricePoints { get; set; }
		ICollection<AccountReview> AccountReviews { get; set; }
		ICollection<NotificationMessage> NotificationMessages { get; set; }
		ICollection<PurchaseOrder> PurchaseOrders { get; set; }
		ICollection<User> Users { get; set; }
		ICollection<AccountUser> AccountUsers { get; set; }
		ICollection<Opportunity> Opportunities { get; set; }
		ICollection<Wallet> Wallets { get; set; }
		ICollection<Subscription> Subscriptions { get; set; }
		ICollection<PatientCase> PatientCases { get; set; }
	}
}
