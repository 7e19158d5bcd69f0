/*
 * Entity Framework entity for a user, tied to exactly one Contact, UserType and UserStatus through
 * required keys and optionally to one Account. Most of the class is navigation collections for the
 * records a user owns, creates or appears in, such as orders, quotes, invoices, notes, reviews,
 * subscriptions, groups and devices. The constructor builds each of these collections empty.
 * Account membership appears twice: as the single optional Account and as the AccountUsers join
 * rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using MileTro.Interfaces.DataModel;

namespace MileTro.DataModel
{
	[Table("Contacts.User")]
	public class User : IUser
	{
		/// <summary>
		/// All eighteen collections start as empty sets, so a new user can have related rows
		/// attached before it is saved, without null checks.
		/// </summary>
		public User()
		{
			Notes = new HashSet<Note>();
			Attributes = new HashSet<UserAttribute>();
			Favorites = new HashSet<Favorite>();
			SalesInvoices = new HashSet<SalesInvoice>();
			NotificationMessages = new HashSet<NotificationMessage>();
			NotesCreated = new HashSet<Note>();
			NotesUpdated = new HashSet<Note>();
			Notifications = new HashSet<Notification>();
			SalesQuotes = new HashSet<SalesQuote>();
			ReviewsSubmitted = new HashSet<Review>();
			ReviewsApproved = new HashSet<Review>();
			SalesOrders = new HashSet<SalesOrder>();
			Subscriptions = new HashSet<Subscription>();
			UserReviews = new HashSet<UserReview>();
			AccountUsers = new HashSet<AccountUser>();
			UserGroups = new HashSet<UserGroup>();
			Groups = new HashSet<Group>();
			Devices = new HashSet<Device>();
		}

		[Key]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		public int ID { get; set; }

		[StringLength(128)]
		[StringIsUnicode(false)]
		[Index]
		public string CustomKey { get; set; }

		[Column(TypeName = "smalldatetime")]
		public DateTime CreatedDate { get; set; }

		[Column(TypeName = "smalldatetime")]
		[Index]
		[DontMapListing]
		public DateTime? UpdatedDate { get; set; }

		[Index]
		public bool Active { get; set; }

		public virtual ICollection<Note> Notes { get; set; }

		[ForeignKey("Type")]
		public int TypeID { get; set; }
		public virtual UserType Type { get; set; }

		[ForeignKey("Status")]
		public int StatusID { get; set; }
		public virtual UserStatus Status { get; set; }

		public virtual ICollection<UserAttribute> Attributes { get; set; }

		[ForeignKey("Contact")]
		public int ContactID { get; set; }
		public virtual Contact Contact { get; set; }

		[StringIsUnicode(false)]
		public string UserName { get; set; }

		[StringIsUnicode(false)]
		public string TaxNumber { get; set; }

		public bool IsEmailSubscriber { get; set; }

		public bool IsCatalogSubscriber { get; set; }

		public int? PercentDiscount { get; set; }

		public bool IsSuperAdmin { get; set; }

		/// <summary>
		/// Nullable id with no ForeignKey attribute or navigation here, so EF stores it as a plain
		/// column and this class enforces no relationship through it.
		/// </summary>
		public int? SalesRepContactsUserID { get; set; }

		[ForeignKey("Account")]
		public int? AccountID { get; set; }
		public virtual Account Account { get; set; }

		public virtual ICollection<Favorite> Favorites { get; set; }

		public virtual ICollection<SalesInvoice> SalesInvoices { get; set; }

		public virtual ICollection<NotificationMessage> NotificationMessages { get; set; }

		/// <summary>
		/// Notes, NotesCreated and NotesUpdated share the element type Note, and ReviewsSubmitted
		/// and ReviewsApproved share Review. EF cannot pair such collections with their foreign
		/// keys by convention alone, so each one needs an explicit mapping.
		/// </summary>
		public virtual ICollection<Note> NotesCreated { get; set; }

		public virtual ICollection<Note> NotesUpdated { get; set; }

		public virtual ICollection<Notification> Notifications { get; set; }

		public virtual ICollection<SalesQuote> SalesQuotes { get; set; }

		public virtual ICollection<Review> ReviewsSubmitted { get; set; }

		public virtual ICollection<Review> ReviewsApproved { get; set; }

		public virtual ICollection<SalesOrder> SalesOrders { get; set; }

		public virtual ICollection<Subscription> Subscriptions { get; set; }

		public virtual ICollection<UserReview> UserReviews { get; set; }

		public virtual ICollection<AccountUser> AccountUsers { get; set; }

		/// <summary>
		/// UserGroups holds join rows, while Groups points at groups directly. The two collections
		/// are separate, and changing one does not update the other.
		/// </summary>
		public virtual ICollection<UserGroup> UserGroups { get; set; }

		public virtual ICollection<Group> Groups { get; set; }

		public virtual ICollection<Device> Devices { get; set; }
	}
}
