using System.Collections.Generic;
using MileTro.DataModel;

namespace MileTro.Interfaces.DataModel
{
	/// <summary>
	/// The purpose of this class is to provide an interface to the corresponding data model.
	/// </summary>
	public partial interface IUser : IHaveNotesBase, IHaveATypeBase<UserType>, IHaveAStatusBase<UserStatus>, IHaveAttributeValuesBase<UserAttribute>, IHaveAContactBase
	{
		/// <summary>
		/// Gets or sets the name of the user.
		/// </summary>
		/// <value>
		/// The name of the user.
		/// </value>
		string UserName { get; set; }

		/// <summary>
		/// Gets or sets the tax number.
		/// </summary>
		/// <value>
		/// The tax number.
		/// </value>
		string TaxNumber { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether this instance is email subscriber.
		/// </summary>
		/// <value>
		///   <c>true</c> if this instance is email subscriber; otherwise, <c>false</c>.
		/// </value>
		bool IsEmailSubscriber { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether this instance is catalog subscriber.
		/// </summary>
		/// <value>
		///   <c>true</c> if this instance is catalog subscriber; otherwise, <c>false</c>.
		/// </value>
		bool IsCatalogSubscriber { get; set; }

		/// <summary>
		/// Gets or sets the percent discount.
		/// </summary>
		/// <value>
		/// The percent discount.
		/// </value>
		int? PercentDiscount { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether this instance is super admin.
		/// </summary>
		/// <value>
		///   <c>true</c> if this instance is super admin; otherwise, <c>false</c>.
		/// </value>
		bool IsSuperAdmin { get; set; }

		/// <summary>
		/// Gets or sets the sales rep contacts user identifier.
		/// </summary>
		/// <value>
		/// The sales rep contacts user identifier.
		/// </value>
		int? SalesRepContactsUserID { get; set; }

		/// <summary>
		/// Gets or sets the account identifier.
		/// </summary>
		/// <value>
		/// The account identifier.
		/// </value>
		int? AccountID { get; set; }

		/// <summary>
		/// Gets or sets the type of the database entity in this case Account.
		/// </summary>
		/// <value>
		/// The type of the database entity.
		/// </value>
		Account Account { get; set; }

		/// <summary>
		/// Gets or sets the favorites.
		/// </summary>
		/// <value>
		/// The favorites.
		/// </value>
		ICollection<MileTro.DataModel.Favorite> Favorites { get; set; }

		/// <summary>
		/// Gets or sets the sales invoices.
		/// </summary>
		/// <value>
		/// The sales invoices.
		/// </value>
		ICollection<MileTro.DataModel.SalesInvoice> SalesInvoices { get; set; }

		/// <summary>
		/// Gets or sets the notification messages.
		/// </summary>
		/// <value>
		/// The notification messages.
		/// </value>
		ICollection<MileTro.DataModel.NotificationMessage> NotificationMessages { get; set; }

		/// <summary>
		/// Gets or sets the notes created.
		/// </summary>
		/// <value>
		/// The notes created.
		/// </value>
		ICollection<MileTro.DataModel.Note> NotesCreated { get; set; }

		/// <summary>
		/// Gets or sets the notes updated.
		/// </summary>
		/// <value>
		/// The notes updated.
		/// </value>
		ICollection<MileTro.DataModel.Note> NotesUpdated { get; set; }

		/// <summary>
		/// Gets or sets the notifications.
		/// </summary>
		/// <value>
		/// The notifications.
		/// </value>
		ICollection<MileTro.DataModel.Notification> Notifications { get; set; }

		/// <summary>
		/// Gets or sets the sales quotes.
		/// </summary>
		/// <value>
		/// The sales quotes.
		/// </value>
		ICollection<MileTro.DataModel.SalesQuote> SalesQuotes { get; set; }

		/// <summary>
		/// Gets or sets the reviews submitted.
		/// </summary>
		/// <value>
		/// The reviews submitted.
		/// </value>
		ICollection<MileTro.DataModel.Review> ReviewsSubmitted { get; set; }

		/// <summary>
		/// Gets or sets the reviews approved.
		/// </summary>
		/// <value>
		/// The reviews approved.
		/// </value>
		ICollection<MileTro.DataModel.Review> ReviewsApproved { get; set; }

		/// <summary>
		/// Gets or sets the sales orders.
		/// </summary>
		/// <value>
		/// The sales orders.
		/// </value>
		ICollection<MileTro.DataModel.SalesOrder> SalesOrders { get; set; }

		/// <summary>
		/// Gets or sets the subscriptions.
		/// </summary>
		/// <value>
		/// The subscriptions.
		/// </value>
		ICollection<MileTro.DataModel.Subscription> Subscriptions { get; set; }

		/// <summary>
		/// Gets or sets the user reviews.
		/// </summary>
		/// <value>
		/// The user reviews.
		/// </value>
		ICollection<MileTro.DataModel.UserReview> UserReviews { get; set; }

		/// <summary>
		/// Gets or sets the account users.
		/// </summary>
		/// <value>
		/// The account users.
		/// </value>
		ICollection<AccountUser> AccountUsers { get; set; }

		/// <summary>
		/// Gets or sets the user groups.
		/// </summary>
		/// <value>
		/// The user groups.
		/// </value>
		ICollection<MileTro.DataModel.UserGroup> UserGroups { get; set; }

		/// <summary>
		/// Gets or sets the groups.
		/// </summary>
		/// <value>
		/// The groups.
		/// </value>
		ICollection<MileTro.DataModel.Group> Groups { get; set; }

		/// <summary>
		/// Gets or sets the devices.
		/// </summary>
		/// <value>
		/// The devices.
		/// </value>
		ICollection<MileTro.DataModel.Device> Devices { get; set; }
	}
}
