/*
 * Adds product types and subscription lookup rows (types, statuses, payment types) to the context
 * it is given, all stamped with one fixed created date. Populate calls the four steps in order.
 * Product types not yet present by name are added and saved at once. Each subscription step adds rows only
 * if its table is empty and leaves them pending on the context until SaveChanges is called on it.
 */
using System;
using System.Linq;
using MileTro.Extensions;

namespace MileTro.DataModel.DataSets
{
	/// <summary>
	/// Defines the <see cref="DeltaData" />
	/// </summary>
	public class DeltaData
	{
        /// <summary>
        /// Defines the context
        /// </summary>
        private readonly MileTroEntities context;
		/// <summary>
		/// Initializes a new instance of the <see cref="DeltaData"/> class.
		/// </summary>
		public DeltaData(MileTroEntities context)
		{
			// The caller's context reference is kept, so rows added here land in the caller's
			// change tracker.
			this.context = context;
		}

		/// <summary>
		/// The AddProductTypes
		/// </summary>
		/// <param name="createdDate">The createdDate<see cref="DateTime"/></param>
		private void AddProductTypes(DateTime createdDate) {
			// Each of these ten rows is added only if no product type of its name exists yet, so a
			// second Populate on the same database adds none (DefaultData's "Kit" keeps none out).
			context.ProductTypes.AddRange(new [] {
				new ProductType { Active = true, Name = "Capital Equipment", CreatedDate = createdDate },
				new ProductType { Active = true, Name = "Consumable", CreatedDate = createdDate },
				new ProductType { Active = true, Name = "Material", CreatedDate = createdDate },
				new ProductType { Active = true, Name = "Repairable", CreatedDate = createdDate },
				new ProductType { Active = true, Name = "Rotable", CreatedDate = createdDate },
				new ProductType { Active = true, Name = "Time", CreatedDate = createdDate },
				new ProductType { Active = true, Name = "Tool", CreatedDate = createdDate },
				new ProductType { Active = true, Name = "Not a kit item", CreatedDate = createdDate },
				new ProductType { Active = true, Name = "Virtual kit", CreatedDate = createdDate },
				new ProductType { Active = true, Name = "Manufactured kit", CreatedDate = createdDate }
			}.Where(t => !context.ProductTypes.Any(e => e.Name == t.Name)));
			// Saves immediately, so the product types are written, along with any other changes
			// pending on the context, before the subscription steps query their tables.
			context.SaveChanges();
		}

		/// <summary>
		/// The AddSubscriptionTypes
		/// </summary>
		/// <param name="createdDate">The createdDate<see cref="DateTime"/></param>
		private void AddSubscriptionTypes(DateTime createdDate) {
			// Any() queries the database table, so rows added to the context but not yet saved do
			// not count. Any existing row skips all seven.
			if (context.SubscriptionTypes.Any()) return;
			// CustomKey and Name carry the same text for every entry.
			context.SubscriptionTypes.AddRange(new [] {
				new SubscriptionType { Active = true, CustomKey = "Silver Plus", Name = "Silver Plus", CreatedDate = createdDate },
				new SubscriptionType { Active = true, CustomKey = "Gold Plus", Name = "Gold Plus", CreatedDate = createdDate },
				new SubscriptionType { Active = true, CustomKey = "Platinum Plus", Name = "Platinum Plus", CreatedDate = createdDate },
				new SubscriptionType { Active = true, CustomKey = "Silver", Name = "Silver", CreatedDate = createdDate },
				new SubscriptionType { Active = true, CustomKey = "Gold", Name = "Gold", CreatedDate = createdDate },
				new SubscriptionType { Active = true, CustomKey = "Platinum", Name = "Platinum", CreatedDate = createdDate },
				new SubscriptionType { Active = true, CustomKey = "Magazine", Name = "Magazine", CreatedDate = createdDate }
			});
		}

		/// <summary>
		/// The AddSubscriptionStatuses
		/// </summary>
		/// <param name="createdDate">The createdDate<see cref="DateTime"/></param>
		private void AddSubscriptionStatuses(DateTime createdDate) {
			// Same guard: a table with even one status keeps these four from being added.
			if (context.SubscriptionStatuses.Any()) return;
			context.SubscriptionStatuses.AddRange(new [] {
				new SubscriptionStatus { Active = true, CustomKey = "Current", Name = "Current", CreatedDate = createdDate },
				new SubscriptionStatus { Active = true, CustomKey = "Past Due", Name = "Past Due", CreatedDate = createdDate },
				new SubscriptionStatus { Active = true, CustomKey = "Expired", Name = "Expired", CreatedDate = createdDate },
				new SubscriptionStatus { Active = true, CustomKey = "Pending", Name = "Pending", CreatedDate = createdDate }
			});
		}

		/// <summary>
		/// The AddSubscriptionPaymentTypes
		/// </summary>
		/// <param name="createdDate">The createdDate<see cref="DateTime"/></param>
		private void AddSubscriptionPaymentTypes(DateTime createdDate) {
			// Same guard for the five payment types.
			if (context.SubscriptionPaymentTypes.Any()) return;
			context.SubscriptionPaymentTypes.AddRange(new [] {
				new SubscriptionPaymentType { Active = true, CustomKey = "One Time", Name = "One Time", CreatedDate = createdDate },
				new SubscriptionPaymentType { Active = true, CustomKey = "Monthly", Name = "Monthly", CreatedDate = createdDate },
				new SubscriptionPaymentType { Active = true, CustomKey = "Smart Pay", Name = "Smart Pay", CreatedDate = createdDate },
				new SubscriptionPaymentType { Active = true, CustomKey = "Full Pay", Name = "Full Pay", CreatedDate = createdDate },
				new SubscriptionPaymentType { Active = true, CustomKey = "Easy Pay", Name = "Easy Pay", CreatedDate = createdDate }
			});
		}

		/// <summary>
		/// The Populate
		/// </summary>
		public void Populate() {
			// One date is shared by every row, so all delta rows carry the same created date no
			// matter when seeding runs.
			var date = new DateTime(2016, 01, 01);
			AddProductTypes(date);
			AddSubscriptionTypes(date);
			AddSubscriptionStatuses(date);
			// Added subscription rows are not saved here. They are written only when SaveChanges
			// is later called on this context.
			AddSubscriptionPaymentTypes(date);
		}
	}
}
