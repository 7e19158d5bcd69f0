/*
 * Defines the account entity that Entity Framework data annotations map to the Accounts.Account
 * table. It holds scalar columns with length caps and indexes, foreign-key IDs paired with virtual
 * navigation properties, and fourteen related collections. Accounts form a tree through ParentID,
 * Parent and Children. The constructor fills every collection with an empty HashSet, and the
 * setters let the data layer put its own collections in their place.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using MileTro.Interfaces.DataModel;

namespace MileTro.DataModel
{
	[Table( "Accounts.Account" )]
	public class Account : IAccount
	{
		/// <summary>
		/// Each of the fourteen backing fields gets an empty HashSet here, so adding to a
		/// collection on a newly created, unsaved account never meets null. A setter that later
		/// assigns null undoes this. Adding the same instance twice keeps only one entry.
		/// </summary>
		public Account()
		{
			children = new HashSet<Account>();
			attributes = new HashSet<AccountAttribute>();
			accountAddresses = new HashSet<AccountAddress>();
			accountPricePoints = new HashSet<AccountPricePoint>();
			accountReviews = new HashSet<AccountReview>();
			notificationMessages = new HashSet<NotificationMessage>();
			purchaseOrders = new HashSet<PurchaseOrder>();
			users = new HashSet<User>();
			accountUsers = new HashSet<AccountUser>();
			opportunities = new HashSet<Opportunity>();
			wallets = new HashSet<Wallet>();
			notes = new HashSet<Note>();
			subscriptions = new HashSet<Subscription>();
			patientCases = new HashSet<PatientCase>();
		}


		/// <summary>
		/// Identity column: the database assigns the value on insert, so a new account holds 0
		/// until it is saved.
		/// </summary>
		[Key]
		[DatabaseGenerated( DatabaseGeneratedOption.Identity )]
		public int ID { get; set; }

		[StringLength( 128)]
		[StringIsUnicode( false )]
		[Index]
		public string CustomKey { get; set; }

		/// <summary>
		/// smalldatetime keeps whole minutes only, so seconds are rounded on save. The property is
		/// not nullable, and the default DateTime value lies outside the smalldatetime range, so it
		/// must be set before an insert.
		/// </summary>
		[Column( TypeName = "smalldatetime" )]
		public DateTime CreatedDate { get; set; }

		[Column( TypeName = "smalldatetime" )]
		[Index]
		[DontMapListing]
		public DateTime? UpdatedDate { get; set; }

		/// <summary>
		/// An Index with no further settings is non-unique, as on the other indexed columns.
		/// Lookups by Active, Name, Phone, Fax or Email can use it, and duplicate values stay
		/// allowed.
		/// </summary>
		[Index]
		public bool Active { get; set; }

		[StringLength( 256 )]
		[StringIsUnicode( false )]
		[Index]
		public string Name { get; set; }

		[StringIsUnicode( false )]
		[DontMapListing]
		public string Description { get; set; }

		[StringLength( 64 )]
		[StringIsUnicode( false )]
		[Index]
		public string Phone { get; set; }

		[StringLength( 64 )]
		[StringIsUnicode( false )]
		[Index]
		public string Fax { get; set; }

		[StringLength( 256 )]
		[StringIsUnicode( false )]
		[Index]
		public string Email { get; set; }

		/// <summary>
		/// Self-reference: null marks a top-level account; otherwise it holds the parent account's
		/// ID. Parent and Children are the two ends of this link.
		/// </summary>
		[InverseProperty( "ID" )]
		[ForeignKey( "Parent" )]
		public int? ParentID { get; set; }
		public virtual Account Parent { get; set; }
		public virtual ICollection<Account> Children
		{
			get => children;
			set => children = value;
		}

		public virtual ICollection<AccountAttribute> Attributes
		{
			get => attributes;
			set => attributes = value;
		}

		public virtual ICollection<Note> Notes
		{
			get => notes;
			set => notes = value;
		}

		/// <summary>
		/// Each SEO column has its own cap, from 75 characters for the page title up to 512 for
		/// keywords, URL and metadata. A longer string fails validation when changes are saved.
		/// </summary>
		[StringLength( 512 )]
		[StringIsUnicode( false )]
		[DontMapListing]
		public string SeoKeywords { get; set; }

		[StringLength( 512 )]
		[StringIsUnicode( false )]
		public string SeoUrl { get; set; }

		[StringLength( 75 )]
		[StringIsUnicode( false )]
		[DontMapListing]
		public string SeoPageTitle { get; set; }

		[StringLength( 256 )]
		[StringIsUnicode( false )]
		[DontMapListing]
		public string SeoDescription { get; set; }

		[StringLength( 512 )]
		[StringIsUnicode( false )]
		[DontMapListing]
		public string SeoMetaData { get; set; }

		[InverseProperty( "ID" )]
		[ForeignKey( "Contact" )]
		public int? ContactID { get; set; }
		public virtual Contact Contact { get; set; }

		[StringLength( 1000 )]
		[StringIsUnicode( false )]
		public string Website { get; set; }

		/// <summary>
		/// Nullable, so null is a third value apart from true and false. IsOnHold below has no such
		/// value and starts as false.
		/// </summary>
		public bool? IsTaxable { get; set; }
		public bool IsOnHold { get; set; }

		public virtual Company Company { get; set; }

		/// <summary>
		/// TypeID and StatusID are non-nullable, so every account needs a type row and a status
		/// row. The nullable AccountTermID below makes a term optional.
		/// </summary>
		[InverseProperty( "ID" )]
		[ForeignKey( "Type" )]
		public int TypeID { get; set; }

		[ForceMapLite]
		public virtual AccountType Type { get; set; }

		[InverseProperty( "ID" )]
		[ForeignKey( "Status" )]
		public int StatusID { get; set; }

		[ForceMapLite]
		public virtual AccountStatus Status { get; set; }

		public int? AccountTermID { get; set; }

		[ForceMapLite]
		public virtual AccountTerm AccountTerm { get; set; }

		public virtual ICollection<AccountAddress> AccountAddresses
		{
			get => accountAddresses;
			set => accountAddresses = value;
		}

		public virtual ICollection<AccountPricePoint> AccountPricePoints
		{
			get => accountPricePoints;
			set => accountPricePoints = value;
		}

		public virtual ICollection<AccountReview> AccountReviews
		{
			get => accountReviews;
			set => accountReviews = value;
		}

		public virtual ICollection<NotificationMessage> NotificationMessages
		{
			get => notificationMessages;
			set => notificationMessages = value;
		}

		public virtual ICollection<PurchaseOrder> PurchaseOrders
		{
			get => purchaseOrders;
			set => purchaseOrders = value;
		}

		public virtual ICollection<User> Users
		{
			get => users;
			set => users = value;
		}

		public virtual ICollection<AccountUser> AccountUsers
		{
			get => accountUsers;
			set => accountUsers = value;
		}

		public virtual ICollection<Opportunity> Opportunities
		{
			get => opportunities;
			set => opportunities = value;
		}

		public virtual ICollection<Wallet> Wallets
		{
			get => wallets;
			set => wallets = value;
		}

		public virtual ICollection<Subscription> Subscriptions
		{
			get => subscriptions;
			set => subscriptions = value;
		}
	
		public virtual ICollection<PatientCase> PatientCases
		{
			get => patientCases;
			set => patientCases = value;
		}

		private ICollection<Account> children;
		private ICollection<AccountAttribute> attributes;
		private ICollection<Note> notes;
		private ICollection<AccountAddress> accountAddresses;
		private ICollection<AccountPricePoint> accountPricePoints;
		private ICollection<AccountReview> accountReviews;
		private ICollection<NotificationMessage> notificationMessages;
		private ICollection<PurchaseOrder> purchaseOrders;
		private ICollection<User> users;
		private ICollection<AccountUser> accountUsers;
		private ICollection<Opportunity> opportunities;
		private ICollection<Wallet> wallets;
		private ICollection<Subscription> subscriptions;
		private ICollection<PatientCase> patientCases;
	}
}
