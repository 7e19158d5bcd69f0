/*
 * Configures Entity Framework migrations for MileTroEntities and seeds the database after
 * they run. Seed always loads DefaultData first, then SampleData, DeltaData and WelroLorData, each
 * only when its appSettings switch reads as true. Switches are read from configuration on every
 * access, not cached.
 */
using System;
using System.Configuration;
using System.Data.Entity;
using System.Data.Entity.Migrations;
using MileTro.DataModel.DataSets;

namespace MileTro.DataModel.Migrations
{
	/// <summary>
	/// Defines the <see cref="Configuration" />
	/// </summary>
	internal sealed class Configuration : DbMigrationsConfiguration<MileTroEntities>
	{
		/// <summary>
		/// Gets a value indicating whether EnableSampleData
		/// </summary>
		private static bool EnableSampleData
		{
			// A missing key becomes an empty string and so gives false. "TRUE" or "True" gives
			// true, while "yes" or "1" gives false.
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
		/// Gets a value indicating whether EnableSELNETIXData
		/// </summary>
		private static bool EnableSELNETIXData
		{
			// bool.TrueString is "True", so with the ignore-case compare this switch reads the
			// same way as the two above.
			get { return bool.TrueString.Equals(ConfigurationManager.AppSettings["MileTro.EnableSELNETIXData"] ?? String.Empty, StringComparison.CurrentCultureIgnoreCase); }
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="Configuration"/> class.
		/// </summary>
		public Configuration()
		{
			// With automatic migrations off, schema changes apply only through explicit migration
			// classes.
			AutomaticMigrationsEnabled = false;
		}

		/// <summary>
		/// The Seed
		/// </summary>
		/// <param name="context">The context<see cref="MileTroEntities"/></param>
		protected override void Seed(MileTroEntities context)
		{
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
			if (EnableSELNETIXData) {
				var selnetixData = new WelroLorData(context);
				selnetixData.Populate();
			}
			base.Seed(context);
		}
	}
}
