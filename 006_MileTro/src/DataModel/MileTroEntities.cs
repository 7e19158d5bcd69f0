/*
 * Defines the Entity Framework 6 context for the data model. It exposes one IDbSet per entity
 * type, maps the relationships that conventions cannot pair on their own, and adjusts the model
 * when the connection comes from MySql.Data. A static constructor registers a command interceptor
 * once for the whole process, and each instance names its connection string and sets
 * ModelDBInitializer. When EF first builds the model, OnModelCreating runs the fluent relationship
 * mappings, then applies DecimalPrecision and StringIsUnicode attributes by reflection, and then
 * the MySQL-only mappings. The IDbContext members at the end forward to the DbContext base, so
 * code that holds only the interface reaches the same tracker, database and validation.
 */
using System;
using System.Linq;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Data.Entity.ModelConfiguration.Conventions;
using System.Linq.Expressions;
using System.Reflection;
using MileTro.DataModel.Migrations;
using MileTro.Interfaces.DataModel;
using System.Data.Entity.Validation;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace MileTro.DataModel
{
	public class MileTroEntities: DbContext, IMileTroEntities
	{
		/// <summary>
		/// Runs once per AppDomain, before the type is first used. DbInterception.Add is
		/// process-wide, so the interceptor sees reader commands from every EF6 context, not only
		/// this one. Registering it in the instance constructor instead would add another copy for
		/// each context created.
		/// </summary>
		static MileTroEntities()
		{
			System.Data.Entity.Infrastructure.Interception.DbInterception.Add(new MySqlLikeParameterInterceptor());
		}

		/// <summary>
		/// The "name=" form makes EF look up a connection string with exactly that name in the
		/// application config, rather than treating the text as a database name.
		/// </summary>
		public MileTroEntities()
			: base("name=MileTroEntities")
		{
			// Sets the initializer for this context type each time an instance is built, replacing
			// any earlier one. EF runs the initializer when the database is first used, not here.
			System.Data.Entity.Database.SetInitializer(new ModelDBInitializer());
		}

		protected override void OnModelCreating(DbModelBuilder modelBuilder)
		{
			// Audio refers to File twice, so each key is paired explicitly with its inverse
			// collection on File, since conventions cannot tell which key goes with which
			// collection. Only the FullFile key cascades, so deleting a File deletes the Audio
			// rows that use it as their full file.
			modelBuilder.Entity<Audio>()
				.HasRequired(e => e.FullFile)
				.WithMany(e => e.FullAudioFiles)
				.HasForeignKey(e => e.FullFileID)
				.WillCascadeOnDelete(true);
			// The clip is optional (ClipFileID may be null) and has no cascade, so the database
			// does not delete an Audio row when its clip File is removed.
			modelBuilder.Entity<Audio>()
				.HasOptional(e => e.ClipFile)
				.WithMany(e => e.ClipAudioFiles)
				.HasForeignKey(e => e.ClipFileID)
				.WillCascadeOnDelete(false);

			// Deleting a File cascades to Images that use it as FullFile, but not through the
			// ThumbFile key configured next.
			modelBuilder.Entity<Image>()
				.HasRequired(e => e.FullFile)
				.WithMany(e => e.FullImageFiles)
				.HasForeignKey(e => e.FullFileID)
				.WillCascadeOnDelete(true);
			// The thumbnail is required like the full file, yet it has no cascade, so the database
			// keeps the Image row when its thumbnail File is deleted.
			modelBuilder.Entity<Image>()
				.HasRequired(e => e.ThumbFile)
				.WithMany(e => e.ThumbImageFiles)
				.HasForeignKey(e => e.ThumbFileID)
				.WillCascadeOnDelete(false);

			// Note has three optional links to User: creator, updater and owner. None of them
			// cascade, so removing a User never deletes notes in the database.
			modelBuilder.Entity<Note>()
				.HasOptional(e => e.CreatedByUser)
				.WithMany(e => e.NotesCreated)
				.HasForeignKey(e => e.CreatedByUserID)
				.WillCascadeOnDelete(false);
			modelBuilder.Entity<Note>()
				.HasOptional(e => e.UpdatedByUser)
				.WithMany(e => e.NotesUpdated)
				.HasForeignKey(e => e.UpdatedByUserID)
				.WillCascadeOnDelete(false);
			modelBuilder.Entity<Note>()
				.HasOptional(e => e.User)
				.WithMany(e => e.Notes)
				.HasForeignKey(e => e.UserID)
				.WillCascadeOnDelete(false);

			// Invoices, quotes and purchase orders each need both a shipping and a billing
			// Contact. Each pair gets its own inverse collection on Contact, and neither key
			// cascades.
			modelBuilder.Entity<SalesInvoice>()
				.HasRequired(e => e.ShippingContact)
				.WithMany(e => e.ShippingContactsSalesInvoices)
				.HasForeignKey(e => e.ShippingContactID)
				.WillCascadeOnDelete(false);
			modelBuilder.Entity<SalesInvoice>()
				.HasRequired(e => e.BillingContact)
				.WithMany(e => e.BillingContactsSalesInvoices)
				.HasForeignKey(e => e.BillingContactID)
				.WillCascadeOnDelete(false);

			modelBuilder.Entity<SalesQuote>()
				.HasRequired(e => e.ShippingContact)
				.WithMany(e => e.ShippingContactsSalesQuotes)
				.HasForeignKey(e => e.ShippingContactID)
				.WillCascadeOnDelete(false);
			modelBuilder.Entity<SalesQuote>()
				.HasRequired(e => e.BillingContact)
				.WithMany(e => e.BillingContactsSalesQuotes)
				.HasForeignKey(e => e.BillingContactID)
				.WillCascadeOnDelete(false);

			modelBuilder.Entity<PurchaseOrder>()
				.HasRequired(e => e.ShippingContact)
				.WithMany(e => e.ShippingContactsPurchaseOrders)
				.HasForeignKey(e => e.ShippingContactID)
				.WillCascadeOnDelete(false);
			modelBuilder.Entity<PurchaseOrder>()
				.HasRequired(e => e.BillingContact)
				.WithMany(e => e.BillingContactsPurchaseOrders)
				.HasForeignKey(e => e.BillingContactID)
				.WillCascadeOnDelete(false);

			// Unlike the other documents, a SalesOrder needs only a billing contact; its shipping
			// contact is optional and its ShippingContactID can be null.
			modelBuilder.Entity<SalesOrder>()
				.HasRequired(e => e.BillingContact)
				.WithMany(e => e.BillingContactsSalesOrders)
				.HasForeignKey(e => e.BillingContactID)
				.WillCascadeOnDelete(false);
			modelBuilder.Entity<SalesOrder>()
				.HasOptional(e => e.ShippingContact)
				.WithMany(e => e.ShippingContactsSalesOrders)
				.HasForeignKey(e => e.ShippingContactID)
				.WillCascadeOnDelete(false);

			// ProductAssociation links Product to Product. PrimaryProduct fills
			// ProductAssociations and AssociatedProduct fills ProductsAssociatedWith, and neither
			// side cascades.
			modelBuilder.Entity<ProductAssociation>()
				.HasRequired(e => e.PrimaryProduct)
				.WithMany(e => e.ProductAssociations)
				.HasForeignKey(e => e.PrimaryProductID)
				.WillCascadeOnDelete(false);
			modelBuilder.Entity<ProductAssociation>()
				.HasRequired(e => e.AssociatedProduct)
				.WithMany(e => e.ProductsAssociatedWith)
				.HasForeignKey(e => e.AssociatedProductID)
				.WillCascadeOnDelete(false);

			// Origin and destination both point at Contact and are both required, with no cascade
			// on either.
			modelBuilder.Entity<Shipment>()
				.HasRequired(e => e.OriginContact)
				.WithMany(e => e.OriginContactsShipments)
				.HasForeignKey(e => e.OriginContactID)
				.WillCascadeOnDelete(false);
			modelBuilder.Entity<Shipment>()
				.HasRequired(e => e.DestinationContact)
				.WithMany(e => e.DestinationContactsShipments)
				.HasForeignKey(e => e.DestinationContactID)
				.WillCascadeOnDelete(false);

			// Deleting the submitting User cascades to their reviews. The optional approver link
			// does not cascade.
			modelBuilder.Entity<Review>()
				.HasRequired(e => e.SubmittedByUser)
				.WithMany(e => e.ReviewsSubmitted)
				.HasForeignKey(e => e.SubmittedByUserID)
				.WillCascadeOnDelete(true);
			modelBuilder.Entity<Review>()
				.HasOptional(e => e.ApprovedByUser)
				.WithMany(e => e.ReviewsApproved)
				.HasForeignKey(e => e.ApprovedByUserID)
				.WillCascadeOnDelete(false);

			// InterRegion joins Region to Region. Only the key side cascades, so deleting a Region
			// removes the InterRegion rows where it is KeyRegion, but not those where it is
			// RelationRegion.
			modelBuilder.Entity<InterRegion>()
				.HasRequired(e => e.KeyRegion)
				.WithMany(e => e.InterRegionKeys)
				.HasForeignKey(e => e.KeyRegionID)
				.WillCascadeOnDelete(true);
			modelBuilder.Entity<InterRegion>()
				.HasRequired(e => e.RelationRegion)
				.WithMany(e => e.InterRegionRelations)
				.HasForeignKey(e => e.RelationRegionID)
				.WillCascadeOnDelete(false);

			// Only the reviewed user is mapped here. It is required and has no cascade.
			modelBuilder.Entity<UserReview>()
				.HasRequired(e => e.ReviewedUser)
				.WithMany(e => e.UserReviews)
				.HasForeignKey(e => e.ReviewedUserID)
				.WillCascadeOnDelete(false);

			// A Wallet needs an AccountAddress, which collects its wallets in Wallets.
			modelBuilder.Entity<Wallet>()
				.HasRequired(e => e.AccountAddress)
				.WithMany(e => e.Wallets)
				.HasForeignKey(e => e.AccountAddressID)
				.WillCascadeOnDelete(false);

			// Contact can carry two optional Address links. The general one fills Address.Contacts
			// and the shipping one fills Address.ShippingContacts.
			modelBuilder.Entity<Contact>()
				.HasOptional(e => e.Address)
				.WithMany(e => e.Contacts)
				.HasForeignKey(e => e.AddressID)
				.WillCascadeOnDelete(false);
			modelBuilder.Entity<Contact>()
				.HasOptional(e => e.ShippingAddress)
				.WithMany(e => e.ShippingContacts)
				.HasForeignKey(e => e.ShippingAddressID)
				.WillCascadeOnDelete(false);

			// A cart item variation must name a Product, and removing the Product does not cascade
			// to it.
			modelBuilder.Entity<CartItemVariation>()
				.HasRequired(e => e.Product)
				.WithMany(e => e.CartItemVariations)
				.HasForeignKey(e => e.ProductID)
				.WillCascadeOnDelete(false);

			// A purchase order item variation must also name a Product, mapped the same way as the
			// cart item variation.
			modelBuilder.Entity<PurchaseOrderItemVariation>()
				.HasRequired(e => e.Product)
				.WithMany(e => e.PurchaseOrderItemVariations)
				.HasForeignKey(e => e.ProductID)
				.WillCascadeOnDelete(false);

			// The attribute passes run after the fluent mappings, and the MySQL pass runs last.
			// Because EF builds the model once and caches it per context type, the connection of
			// the first instance to build it decides whether the MySQL mappings apply to all later
			// instances.
			ImplementDecimalPrecisionAttributes(modelBuilder);
			ImplementStringIsUnicodeAttributes(modelBuilder);
			ImplementMySqlMappings(modelBuilder);
		}

		/// <summary>
		/// Database.Connection is this instance's connection. The guard compares only the namespace
		/// of its runtime type, so any other provider returns before anything is changed.
		/// </summary>
		private void ImplementMySqlMappings(DbModelBuilder modelBuilder)
		{
			// MySQL/MariaDB (MySql.Data.Entity) has no schemas, smalldatetime, varbinary(max) or numeric, and names end at 64 characters: each
			// "Schema.Name" table becomes Schema_Name (its DDL leaves reserved bare names such as Group unquoted), and such columns take the
			// nearest type. Strings are all varchar, which holds full Unicode here (utf8mb4), as the nvarchar it makes is utf8mb3, which MySql.Data 6.9 can't read.
			if (Database.Connection.GetType().Namespace != "MySql.Data.MySqlClient") return;
			// Removing the convention stops the attribute's own dotted name from being applied.
			// The lightweight convention below supplies the table name instead.
			modelBuilder.Conventions.Remove<TableAttributeConvention>();
			// Only classes carrying [Table] are renamed. For example, a TableAttribute named
			// "Sales.Order" yields the table Sales_Order, and a name without a dot is kept as it
			// is.
			modelBuilder.Types().Where(t => t.GetCustomAttribute<TableAttribute>() != null)
				.Configure(c => c.ToTable(c.ClrType.GetCustomAttribute<TableAttribute>().Name.Replace('.', '_')));
			// Keys are matched against the whole TypeName text, so only these three exact strings
			// are swapped; any other declared type, such as one with a size in parentheses, passes
			// through unchanged.
			var types = new Dictionary<string, string> { { "smalldatetime", "datetime" }, { "varbinary(max)", "longblob" }, { "numeric", "decimal" } };
			// With this convention removed, a [Column] attribute's Name and Order are no longer
			// applied on MySQL either; only its TypeName is reapplied below.
			modelBuilder.Conventions.Remove<ColumnAttributeConvention>();
			// Having keeps only properties for which the selector returns non-null, so properties
			// without [Column], or with [Column] but no TypeName, keep their default type. For
			// example, TypeName "smalldatetime" becomes "datetime" and "nvarchar(50)" stays
			// "nvarchar(50)".
			modelBuilder.Properties().Having(p => p.GetCustomAttribute<ColumnAttribute>()?.TypeName)
				.Configure((c, type) => c.HasColumnType(types.ContainsKey(type) ? types[type] : type));
			// Every string property in the model becomes non-Unicode here, whatever
			// StringIsUnicode or other configuration says about it.
			modelBuilder.Properties<string>().Configure(c => c.IsUnicode(false));
			// The length test is on the CLR property name, and the column takes that name's first
			// 64 characters. For example, a 70-character property name loses its last 6
			// characters.
			modelBuilder.Properties().Where(p => p.Name.Length > 64).Configure(c => c.HasColumnName(c.ClrPropertyInfo.Name.Substring(0, 64)));
		}

		/// <summary>MySql.Data.Entity 6.9.5 writes x.Contains(value), StartsWith and EndsWith as LIKE '%p__linq__0%', the parameter's name
		/// as text; this puts the parameter back in: LIKE CONCAT('%', @p__linq__0, '%').</summary>
		private class MySqlLikeParameterInterceptor : System.Data.Entity.Infrastructure.Interception.DbCommandInterceptor
		{
			/// <summary>
			/// Only commands that return a reader are rewritten, which covers queries; non-query
			/// and scalar commands pass through untouched.
			/// </summary>
			public override void ReaderExecuting(System.Data.Common.DbCommand command, System.Data.Entity.Infrastructure.Interception.DbCommandInterceptionContext<System.Data.Common.DbDataReader> context)
			{
				// The optional % groups record which side had a wildcard. 'LIKE '%p__linq__0%''
				// becomes LIKE CONCAT('%', @p__linq__0, '%'), while 'LIKE 'p__linq__1%''
				// (StartsWith) becomes LIKE CONCAT('', @p__linq__1, '%'). Text matching no quoted
				// p__linq__ name is left unchanged.
				command.CommandText = System.Text.RegularExpressions.Regex.Replace(command.CommandText, @"LIKE '(%?)(p__linq__\d+)(%?)'", "LIKE CONCAT('$1', @$2, '$3')");
			}
		}

		/// <summary>
		/// Scans the classes in namespace MileTro.DataModel of the assembly that defines
		/// StringIsUnicodeAttribute. For each public instance property carrying the attribute, it
		/// performs the equivalent of modelBuilder.Entity&lt;T&gt;().Property(e =&gt;
		/// e.Prop).IsUnicode(flag) through reflection, since T and the property are known only at
		/// run time.
		/// </summary>
		private static void ImplementStringIsUnicodeAttributes(DbModelBuilder modelBuilder)
		{
			// StringIsUnicode Attributes
			foreach (var type in Assembly.GetAssembly(typeof(StringIsUnicodeAttribute)).GetTypes()
				.Where(t => t.IsClass && t.Namespace == "MileTro.DataModel"))
			{
				// The Where and Select each read the attribute, so a property is handled only if
				// it carries StringIsUnicode, and the IsUnicode flag comes from the instance found
				// with inheritance included.
				foreach (var prop in type.GetProperties(BindingFlags.Public | BindingFlags.Instance)
					.Where(p => p.GetCustomAttribute<StringIsUnicodeAttribute>() != null)
					.Select(p => new { prop = p, attr = p.GetCustomAttribute<StringIsUnicodeAttribute>(true) }))
				{
					// Setup entity config object
					var entityConfig = modelBuilder.GetType().GetMethod("Entity").MakeGenericMethod(new[] { type }).Invoke(modelBuilder, null);

					// Build the Property method's expression: config => config.Property(e => e.X)
					var parameter = Expression.Parameter(type, "c");
					var sexp = Expression.Property(parameter, prop.prop.Name);
					// Without an explicit delegate type, Expression.Lambda infers Func<T, TProp>
					// from the parameter and body, for example Func<Product, string> for a string
					// property. The result therefore matches the expression parameter of the
					// Property overload it is handed to.
					var labda = Expression.Lambda(sexp, true, new[] { parameter });

					// Find the correct generic Property method
					var property = entityConfig.GetType().GetMethods().Where(p => p.Name == "Property").ToList()[4];

					// Call the 'Property' method of the entity configuration to apply the attribute
					var config = property.Invoke(entityConfig, new[] { labda }) as System.Data.Entity.ModelConfiguration.Configuration.StringPropertyConfiguration;
					// The overload is picked by its position (index 4) among the methods named
					// Property that GetMethods returns. When the call yields anything other than a
					// StringPropertyConfiguration, as gives null and ?. skips the call, so the
					// attribute then has no effect on that column.
					config?.IsUnicode(prop.attr.IsUnicode);
				}
			}
		}

		/// <summary>
		/// Follows the same reflection path as the StringIsUnicode pass, but for
		/// DecimalPrecisionAttribute, and ends in HasPrecision instead of IsUnicode.
		/// </summary>
		private static void ImplementDecimalPrecisionAttributes(DbModelBuilder modelBuilder)
		{
			// DecimalPrecision Attributes
			foreach (var type in Assembly.GetAssembly(typeof(DecimalPrecisionAttribute)).GetTypes()
				.Where(t => t.IsClass && t.Namespace == "MileTro.DataModel"))
			{
				// For example, a property whose attribute has Precision 18 and Scale 4 is
				// configured as HasPrecision(18, 4). A property without the attribute keeps EF's
				// default precision.
				foreach (var prop in type.GetProperties(BindingFlags.Public | BindingFlags.Instance)
					.Where(p => p.GetCustomAttribute<DecimalPrecisionAttribute>() != null)
					.Select(p => new { prop = p, attr = p.GetCustomAttribute<DecimalPrecisionAttribute>(true) }))
				{
					MethodInfo property;

					// Setup entity config object
					var entityConfig = modelBuilder.GetType().GetMethod("Entity").MakeGenericMethod(new[] { type }).Invoke(modelBuilder, null);

					// Build the Property method's expression: config => config.Property(e => e.X)
					var parameter = Expression.Parameter(type, "c");
					var sexp = Expression.Property(parameter, prop.prop.Name);
					var labda = Expression.Lambda(sexp, true, new[] { parameter });

					// Find the correct generic Property method
					// Nullable Types Must Be Handled Differently

					System.Data.Entity.ModelConfiguration.Configuration.DecimalPropertyConfiguration config;
					// For decimal? the property type is Nullable<decimal>, a generic type whose
					// definition is Nullable<>, so the overload at index 7 is used; plain decimal
					// takes index 6. The lambda built above returns the property's exact type, so
					// each case needs the overload whose expression parameter accepts that return
					// type.
					if (prop.prop.PropertyType.IsGenericType && prop.prop.PropertyType.GetGenericTypeDefinition() == typeof(Nullable<>))
					{
						property = entityConfig.GetType().GetMethods().Where(p => p.Name == "Property").ToList()[7];
						// As in the non-nullable branch, any result that is not a
						// DecimalPropertyConfiguration leaves config null, and precision is then
						// not set.
						config = property.Invoke(entityConfig, new[] { labda }) as System.Data.Entity.ModelConfiguration.Configuration.DecimalPropertyConfiguration;
					}
					else
					{
						property = entityConfig.GetType().GetMethods().Where(p => p.Name == "Property").ToList()[6];
						config = property.Invoke(entityConfig, new[] { labda }) as System.Data.Entity.ModelConfiguration.Configuration.DecimalPropertyConfiguration;
					}

					// Apply the attribute's precision and scale
					config?.HasPrecision(prop.attr.Precision, prop.attr.Scale);
				}
			}
		}

		#region DBSets
		/// <summary>
		/// The DbContext base constructor assigns a set to each of these public settable
		/// properties, so they are ready as soon as an instance exists. Each set's element type
		/// becomes an entity in the model.
		/// </summary>
		public IDbSet<Account> Accounts { get; set; }
		public IDbSet<AccountAddress> AccountAddresses { get; set; }
		public IDbSet<AccountAttribute> AccountAttributes { get; set; }
		public IDbSet<AccountPricePoint> AccountPricePoints { get; set; }
		public IDbSet<AccountStatus> AccountStatuses { get; set; }
		public IDbSet<AccountTerm> AccountTerms { get; set; }
		public IDbSet<AccountType> AccountTypes { get; set; }

		public IDbSet<AccountUser> AccountUsers { get; set; }
		public IDbSet<AccountUserStatus> AccountUserStatuses { get; set; }
		public IDbSet<AccountUserType> AccountUserTypes { get; set; }
		public IDbSet<AttributeType> AttributeTypes { get; set; }
		public IDbSet<AttributeValue> AttributeValues { get; set; }
		public IDbSet<GeneralAttribute> GeneralAttributes { get; set; }

		public IDbSet<Category> Categories { get; set; }
		public IDbSet<CategoryAttribute> CategoryAttributes { get; set; }
		public IDbSet<CategoryFile> CategoryFiles { get; set; }
		public IDbSet<CategoryImage> CategoryImages { get; set; }
		public IDbSet<CategoryType> CategoryTypes { get; set; }

		public IDbSet<Company> Companies { get; set; }
		public IDbSet<CompanyCategory> CompanyCategories { get; set; }
		public IDbSet<CompanyCategoryAttribute> CompanyCategoryAttributes { get; set; }
		public IDbSet<CompanyImage> CompanyImages { get; set; }
		public IDbSet<CompanyProduct> CompanyProducts { get; set; }
		public IDbSet<CompanyProductAttribute> CompanyProductAttributes { get; set; }
		public IDbSet<CompanySkill> CompanySkills { get; set; }
		public IDbSet<CompanySkillRating> CompanySkillRatings { get; set; }

		public IDbSet<Contact> Contacts { get; set; }
		public IDbSet<ContactMethod> ContactMethods { get; set; }
		public IDbSet<ContactType> ContactTypes { get; set; }

		public IDbSet<Customer> Customers { get; set; }

		public IDbSet<CustomerPriority> CustomerPriorities { get; set; }

		public IDbSet<Employee> Employees { get; set; }

		public IDbSet<Favorite> Favorites { get; set; }

		public IDbSet<Group> Groups { get; set; }

		public IDbSet<Individual> Individuals { get; set; }
		public IDbSet<Opportunity> Opportunities { get; set; }

		public IDbSet<User> Users { get; set; }
		public IDbSet<UserAttribute> UserAttributes { get; set; }
		public IDbSet<UserGroup> UserGroups { get; set; }
		public IDbSet<UserStatus> UserStatuses { get; set; }
		public IDbSet<UserType> UserTypes { get; set; }

		public IDbSet<Device> Devices { get; set; }
		public IDbSet<DeviceReading> DeviceReadings { get; set; }
		public IDbSet<DeviceReadingType> DeviceReadingTypes { get; set; }
		public IDbSet<DeviceType> DeviceTypes { get; set; }

		public IDbSet<AppliedCartDiscount> AppliedCartDiscounts { get; set; }
		public IDbSet<AppliedCartItemDiscount> AppliedCartItemDiscounts { get; set; }
		public IDbSet<AppliedPatientCaseDiscount> AppliedPatientCaseDiscounts { get; set; }
		public IDbSet<AppliedPatientCaseItemDiscount> AppliedPatientCaseItemDiscounts { get; set; }
		public IDbSet<AppliedPurchaseOrderDiscount> AppliedPurchaseOrderDiscounts { get; set; }
		public IDbSet<AppliedPurchaseOrderItemDiscount> AppliedPurchaseOrderItemDiscounts { get; set; }
		public IDbSet<AppliedSalesInvoiceDiscount> AppliedSalesInvoiceDiscounts { get; set; }
		public IDbSet<AppliedSalesInvoiceItemDiscount> AppliedSalesInvoiceItemDiscounts { get; set; }
		public IDbSet<AppliedSalesOrderDiscount> AppliedSalesOrderDiscounts { get; set; }
		public IDbSet<AppliedSalesOrderItemDiscount> AppliedSalesOrderItemDiscounts { get; set; }
		public IDbSet<AppliedSalesQuoteDiscount> AppliedSalesQuoteDiscounts { get; set; }
		public IDbSet<AppliedSalesQuoteItemDiscount> AppliedSalesQuoteItemDiscounts { get; set; }
		public IDbSet<Discount> Discounts { get; set; }
		public IDbSet<DiscountCategory> DiscountCategories { get; set; }
		public IDbSet<DiscountCode> DiscountCodes { get; set; }
		public IDbSet<DiscountProduct> DiscountProducts { get; set; }
		public IDbSet<DiscountProductType> DiscountProductTypes { get; set; }

		public IDbSet<Address> Addresses { get; set; }
		public IDbSet<Country> Countries { get; set; }
		public IDbSet<District> Districts { get; set; }
		public IDbSet<InterRegion> InterRegions { get; set; }
		public IDbSet<Region> Regions { get; set; }
		public IDbSet<ZipCode> ZipCodes { get; set; }

		public IDbSet<Inventory> Inventories { get; set; }
		public IDbSet<InventoryLocation> InventoryLocations { get; set; }
		public IDbSet<InventoryLocationSection> InventoryLocationSections { get; set; }

		public IDbSet<SalesInvoice> SalesInvoices { get; set; }
		public IDbSet<SalesInvoiceAttribute> SalesInvoiceAttributes { get; set; }
		public IDbSet<SalesInvoiceItem> SalesInvoiceItems { get; set; }
		public IDbSet<SalesInvoiceItemAttribute> SalesInvoiceItemAttributes { get; set; }
		public IDbSet<SalesInvoiceItemStatus> SalesInvoiceItemStatuses { get; set; }
		public IDbSet<SalesInvoiceItemVariation> SalesInvoiceItemVariations { get; set; }
		public IDbSet<SalesInvoiceStatus> SalesInvoiceStatuses { get; set; }
		public IDbSet<SalesInvoiceType> SalesInvoiceTypes { get; set; }
		public IDbSet<SalesOrderSalesInvoice> SalesOrderSalesInvoices { get; set; }

		public IDbSet<Manufacturer> Manufacturers { get; set; }
		public IDbSet<ManufacturerProduct> ManufacturerProducts { get; set; }

		public IDbSet<Audio> Audios { get; set; }
		public IDbSet<Document> Documents { get; set; }
		public IDbSet<File> Files { get; set; }
		public IDbSet<FileData> FileDatas { get; set; }
		public IDbSet<Image> Images { get; set; }
		public IDbSet<Library> Libraries { get; set; }
		public IDbSet<LibraryType> LibraryTypes { get; set; }
		public IDbSet<Video> Videos { get; set; }

		public IDbSet<EmailQueue> EmailQueues { get; set; }
		public IDbSet<EmailStatus> EmailStatuses { get; set; }
		public IDbSet<EmailTemplate> EmailTemplates { get; set; }
		public IDbSet<EmailType> EmailTypes { get; set; }

		public IDbSet<Notification> Notifications { get; set; }
		public IDbSet<NotificationAction> NotificationActions { get; set; }
		public IDbSet<NotificationMessage> NotificationMessages { get; set; }

		public IDbSet<SalesOrder> SalesOrders { get; set; }
		public IDbSet<SalesOrderAttribute> SalesOrderAttributes { get; set; }
		public IDbSet<SalesOrderItem> SalesOrderItems { get; set; }
		public IDbSet<SalesOrderItemAttribute> SalesOrderItemAttributes { get; set; }
		public IDbSet<SalesOrderItemStatus> SalesOrderItemStatuses { get; set; }
		public IDbSet<SalesOrderItemVariation> SalesOrderItemVariations { get; set; }
		public IDbSet<SalesOrderStatus> SalesOrderStatuses { get; set; }
		public IDbSet<SalesOrderType> SalesOrderTypes { get; set; }

		public IDbSet<PatientCase> PatientCases { get; set; }
		public IDbSet<PatientCaseAttribute> PatientCaseAttributes { get; set; }
		public IDbSet<PatientCaseItem> PatientCaseItems { get; set; }
		public IDbSet<PatientCaseItemAttribute> PatientCaseItemAttributes { get; set; }
		public IDbSet<PatientCaseItemStatus> PatientCaseItemStatuses { get; set; }
		public IDbSet<PatientCaseItemVariation> PatientCaseItemVariations { get; set; }
		public IDbSet<PatientCaseStatus> PatientCaseStatuses { get; set; }
		public IDbSet<PatientCaseType> PatientCaseTypes { get; set; }

		public IDbSet<Payment> Payments { get; set; }
		public IDbSet<PaymentMethod> PaymentMethods { get; set; }
		public IDbSet<PaymentStatus> PaymentStatuses { get; set; }
		public IDbSet<PaymentType> PaymentTypes { get; set; }
		public IDbSet<SalesOrderPayment> SalesOrderPayments { get; set; }
		public IDbSet<Subscription> Subscriptions { get; set; }
		public IDbSet<SubscriptionHistory> SubscriptionHistories { get; set; }
		public IDbSet<SubscriptionPaymentType> SubscriptionPaymentTypes { get; set; }
		public IDbSet<SubscriptionStatus> SubscriptionStatuses { get; set; }
		public IDbSet<SubscriptionType> SubscriptionTypes { get; set; }
		public IDbSet<Wallet> Wallets { get; set; }

		public IDbSet<PricePoint> PricePoints { get; set; }
		public IDbSet<PriceRounding> PriceRoundings { get; set; }

		public IDbSet<Product> Products { get; set; }
		public IDbSet<ProductAssociation> ProductAssociations { get; set; }
		public IDbSet<ProductAssociationAttribute> ProductAssociationAttributes { get; set; }
		public IDbSet<ProductAssociationType> ProductAssociationTypes { get; set; }
		public IDbSet<ProductAttribute> ProductAttributes { get; set; }
		public IDbSet<ProductAttributeFilterValue> ProductAttributeFilterValues { get; set; }
		public IDbSet<ProductCategory> ProductCategories { get; set; }
		public IDbSet<ProductCategoryAttribute> ProductCategoryAttributes { get; set; }
		public IDbSet<ProductFile> ProductFiles { get; set; }
		public IDbSet<ProductImage> ProductImages { get; set; }
		public IDbSet<ProductInventoryLocationSection> ProductInventoryLocationSections { get; set; }
		public IDbSet<ProductPricePoint> ProductPricePoints { get; set; }
		public IDbSet<ProductType> ProductTypes { get; set; }
		public IDbSet<RecallNotice> RecallNotices { get; set; }
		public IDbSet<RecallNoticeProduct> RecallNoticeProducts { get; set; }

		public IDbSet<FreeOnBoard> FreeOnBoards { get; set; }
		public IDbSet<PurchaseOrder> PurchaseOrders { get; set; }
		public IDbSet<PurchaseOrderAttribute> PurchaseOrderAttributes { get; set; }
		public IDbSet<PurchaseOrderItem> PurchaseOrderItems { get; set; }
		public IDbSet<PurchaseOrderItemAttribute> PurchaseOrderItemAttributes { get; set; }
		public IDbSet<PurchaseOrderItemStatus> PurchaseOrderItemStatuses { get; set; }
		public IDbSet<PurchaseOrderItemVariation> PurchaseOrderItemVariations { get; set; }
		public IDbSet<PurchaseOrderStatus> PurchaseOrderStatuses { get; set; }
		public IDbSet<PurchaseOrderType> PurchaseOrderTypes { get; set; }
		public IDbSet<SalesOrderPurchaseOrder> SalesOrderPurchaseOrders { get; set; }

		public IDbSet<SalesQuote> SalesQuotes { get; set; }
		public IDbSet<SalesQuoteAttribute> SalesQuoteAttributes { get; set; }
		public IDbSet<SalesQuoteItem> SalesQuoteItems { get; set; }
		public IDbSet<SalesQuoteItemAttribute> SalesQuoteItemAttributes { get; set; }
		public IDbSet<SalesQuoteItemStatus> SalesQuoteItemStatuses { get; set; }
		public IDbSet<SalesQuoteItemVariation> SalesQuoteItemVariations { get; set; }
		public IDbSet<SalesQuoteSalesOrder> SalesQuoteSalesOrders { get; set; }
		public IDbSet<SalesQuoteStatus> SalesQuoteStatuses { get; set; }
		public IDbSet<SalesQuoteType> SalesQuoteTypes { get; set; }

		public IDbSet<Report> Reports { get; set; }
		public IDbSet<ReportType> ReportTypes { get; set; }
		public IDbSet<AccountReview> AccountReviews { get; set; }
		public IDbSet<CategoryReview> CategoryReviews { get; set; }
		public IDbSet<ProductReview> ProductReviews { get; set; }
		public IDbSet<Review> Reviews { get; set; }
		public IDbSet<ReviewType> ReviewTypes { get; set; }
		public IDbSet<UserReview> UserReviews { get; set; }

		public IDbSet<CarrierInvoice> CarrierInvoices { get; set; }
		public IDbSet<CarrierOrigin> CarrierOrigins { get; set; }
		public IDbSet<Package> Packages { get; set; }
		public IDbSet<SalesOrderItemShipment> SalesOrderItemShipments { get; set; }
		public IDbSet<ShipCarrier> ShipCarriers { get; set; }
		public IDbSet<ShipCarrierMethod> ShipCarrierMethods { get; set; }
		public IDbSet<Shipment> Shipments { get; set; }
		public IDbSet<ShipmentEvent> ShipmentEvents { get; set; }
		public IDbSet<ShipmentStatus> ShipmentStatuses { get; set; }
		public IDbSet<ShipmentType> ShipmentTypes { get; set; }
		public IDbSet<ShipOption> ShipOptions { get; set; }
		public IDbSet<UPSEndOfDay> UPSEndOfDays { get; set; }

		public IDbSet<Cart> Carts { get; set; }
		public IDbSet<CartAttribute> CartAttributes { get; set; }
		public IDbSet<CartItem> CartItems { get; set; }
		public IDbSet<CartItemAttribute> CartItemAttributes { get; set; }
		public IDbSet<CartItemStatus> CartItemStatuses { get; set; }
		public IDbSet<CartItemVariation> CartItemVariations { get; set; }
		public IDbSet<CartStatus> CartStatuses { get; set; }
		public IDbSet<CartType> CartTypes { get; set; }
		public IDbSet<Checkout> Checkouts { get; set; }
		public IDbSet<EventLog> EventLogs { get; set; }

		public IDbSet<Note> Notes { get; set; }
		public IDbSet<NoteType> NoteTypes { get; set; }

		public IDbSet<Setting> Settings { get; set; }
		public IDbSet<SettingType> SettingTypes { get; set; }

		public IDbSet<TaxCountry> TaxCountries { get; set; }
		public IDbSet<TaxDistrict> TaxDistricts { get; set; }
		public IDbSet<TaxRegion> TaxRegions { get; set; }

		public IDbSet<ShipVia> ShipVias { get; set; }
		public IDbSet<Term> Terms { get; set; }
		public IDbSet<Vendor> Vendors { get; set; }
		public IDbSet<VendorManufacturer> VendorManufacturers { get; set; }
		public IDbSet<VendorProduct> VendorProducts { get; set; }
		public IDbSet<VendorTerm> VendorTerms { get; set; }
		#endregion DBSets

		#region IDbContext services

		/// <summary>
		/// IDbContext is implemented explicitly, and every member forwards to the matching
		/// DbContext member. Code holding only the interface therefore gets the same tracker,
		/// configuration and Database objects as the context itself.
		/// </summary>
		DbChangeTracker IDbContext.ChangeTracker
		{
			get { return base.ChangeTracker; }
		}

		DbContextConfiguration IDbContext.Configuration
		{
			get { return base.Configuration; }
		}

		Database IDbContext.Database
		{
			get { return base.Database; }
		}

		/// <summary>
		/// Returns the base entry for the object, which gives access to its state and current and
		/// original values for this context.
		/// </summary>
		DbEntityEntry IDbContext.Entry(object entity)
		{
			return base.Entry(entity);
		}

		DbEntityEntry<TEntity> IDbContext.Entry<TEntity>(TEntity entity)
		{
			return base.Entry(entity);
		}

		/// <summary>
		/// base.GetType() returns the runtime type, so a subclass instance reports the subclass and
		/// not MileTroEntities.
		/// </summary>
		Type IDbContext.GetType()
		{
			return base.GetType();
		}

		/// <summary>
		/// Runs the base validation, which by default covers tracked entities in the Added or
		/// Modified state, and returns one result for each entity that has errors.
		/// </summary>
		IEnumerable<DbEntityValidationResult> IDbContext.GetValidationErrors()
		{
			return base.GetValidationErrors();
		}
		#endregion IDbContext services
	}
}
