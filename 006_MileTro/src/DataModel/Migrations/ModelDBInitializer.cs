/*
 * Creates the database only when it does not exist, then seeds it with the same DefaultData,
 * SampleData and DeltaData steps, under the same appSettings switches, as the migrations
 * configuration. It has no EnableSELNETIXData step.
 */
using System;
using System.Configuration;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using MileTro.DataModel.DataSets;

namespace MileTro.DataModel.Migrations
{
	/// <summary>
	/// Defines the <see cref="ModelDBInitializer" />
	/// </summary>
	public class ModelDBInitializer: CreateDatabaseIfNotExists<MileTroEntities>
	{
		/// <summary>
		/// Gets a value indicating whether EnableSampleData
		/// </summary>
		private static bool EnableSampleData
		{
			get { return "true".Equals(ConfigurationManager.AppSettings["MileTro.EnableSampleData"] ?? String.Empty, StringComparison.CurrentCultureIgnoreCase); }
		}

		/// <summary>
		/// Gets a value indicating whether EnableDeltaData
		/// </summary>
		private static bool EnableDeltaData
		{
			get { return "true".Equals(ConfigurationManager.AppSettings["MileTro.EnableDeltaData"] ?? String.Empty, StringComparison.CurrentCultureIgnoreCase); }
		}

		/// <summary>
		/// Creates the database from the model itself, not through the migrations (whose history
		/// cannot rebuild this schema and is SQL Server only), then seeds it.
		/// </summary>
		public override void InitializeDatabase(MileTroEntities context)
		{
			if (context.Database.Exists()) return;
			((IObjectContextAdapter)context).ObjectContext.CreateDatabase();
			Seed(context);
			context.SaveChanges();
		}

		/// <summary>
		/// The Seed
		/// </summary>
		/// <param name="context">The context<see cref="MileTroEntities"/></param>
		protected override void Seed(MileTroEntities context)
		{
			// Seed runs only right after this initializer has created the database, so an existing
			// database gets none of this data.
			var defaultData = new DefaultData(context);
			defaultData.Populate();
			if (EnableSampleData) {
				var sampleData = new SampleData(context);
				sampleData.Populate();
			}
			if (EnableDeltaData) {
				var deltaData = new DeltaData(context);
				deltaData.Populate();
			}
			// Base seeding runs last, after all data sets have been added.
			base.Seed(context);
		}
	}
}
