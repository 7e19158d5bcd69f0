/*
 * Seeds lookup data into the catalog context: a chain of category types, a flat set of general
 * attribute names, and one category for each entry of the static id-to-name table. Populate is the
 * only entry point. It stamps one UTC timestamp that all three steps share, then runs them in a
 * fixed order, because the manufacturer step looks up a category type that the first step saved.
 * Each step checks for a marker row and returns early if it finds one, so running again adds
 * nothing for a step that already ran. Each step commits with its own SaveChanges call.
 */
namespace MileTro.DataModel.DataSets
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using MileTro.Extensions;

    /// <summary>
    /// Holds the context it writes to and the timestamp for the current run; callers use it only
    /// through Populate.
    /// </summary>
    public class WelroLorData
    {
        /// <summary>
        /// Supplied by the caller and never disposed here. Every step both queries and saves
        /// through this one instance, so rows added by an earlier step are visible to later
        /// lookups.
        /// </summary>
        private readonly MileTroEntities context;

        /// <summary>
        /// Only stores the context. Nothing touches the database until Populate is called.
        /// </summary>
        public WelroLorData(MileTroEntities context)
        {
            this.context = context;
        }

        /// <summary>
        /// Each key becomes a category's CustomKey, as text, and also its SortOrder, so menu order
        /// follows the key and not the name. The keys are not contiguous (24, 50 to 52 and others
        /// are absent), so SortOrder values have gaps. Keys must stay unique if CustomKey is meant
        /// to identify a row.
        /// </summary>
        public static readonly KeyValuePair<int, string>[] IdToManufacturer = new[]
                                                                                  {
                                                                                      new KeyValuePair<int, string>(1, "Laars Heating Systems"),
                                                                                      new KeyValuePair<int, string>(2, "Jandy Pool Products Inc."),
                                                                                      new KeyValuePair<int, string>(3, "Etna Heat Transfer Products, Inc."),
                                                                                      new KeyValuePair<int, string>(4, "Sales Marketing and Service"),
                                                                                      new KeyValuePair<int, string>(5, "D & S Transportation, Inc."),
                                                                                      new KeyValuePair<int, string>(6, "Uline Shipping Supplies"),
                                                                                      new KeyValuePair<int, string>(7, "AC Rinaldi"),
                                                                                      new KeyValuePair<int, string>(8, "Metropac Industries, Inc."),
                                                                                      new KeyValuePair<int, string>(9, "Stewart Handling Systems"),
                                                                                      new KeyValuePair<int, string>(10, "Energy Equipment & Controls"),
                                                                                      new KeyValuePair<int, string>(11, "Watertown Supply Vendor"),
                                                                                      new KeyValuePair<int, string>(12, "Chase Doors"),
                                                                                      new KeyValuePair<int, string>(13, "Carecraft"),
                                                                                      new KeyValuePair<int, string>(14, "Carrier Sales and Distribution, LLC"),
                                                                                      new KeyValuePair<int, string>(15, "Frank I Rounds Company"),
                                                                                      new KeyValuePair<int, string>(16, "SCP"),
                                                                                      new KeyValuePair<int, string>(17, "Gourley Company"),
                                                                                      new KeyValuePair<int, string>(18, "Distributor Corporation"),
                                                                                      new KeyValuePair<int, string>(19, "Triangle Tube"),
                                                                                      new KeyValuePair<int, string>(20, "Economy Supply"),
                                                                                      new KeyValuePair<int, string>(21, "Peabody Supply"),
                                                                                      new KeyValuePair<int, string>(22, "Patriot Supply"),
                                                                                      new KeyValuePair<int, string>(23, "Ames Industrial"),
                                                                                      new KeyValuePair<int, string>(25, "Kidde-Fenwal Inc."),
                                                                                      new KeyValuePair<int, string>(26, "Internet"),
                                                                                      new KeyValuePair<int, string>(27, "Valley Welding"),
                                                                                      new KeyValuePair<int, string>(28, "Wire Tech LTD"),
                                                                                      new KeyValuePair<int, string>(29, "Bay State Wire & Cable"),
                                                                                      new KeyValuePair<int, string>(30, "Raypak"),
                                                                                      new KeyValuePair<int, string>(31, "Pentair"),
                                                                                      new KeyValuePair<int, string>(32, "American Granby"),
                                                                                      new KeyValuePair<int, string>(33, "Lochinvar"),
                                                                                      new KeyValuePair<int, string>(34, "Hayward Industries"),
                                                                                      new KeyValuePair<int, string>(35, "Key Gas Components"),
                                                                                      new KeyValuePair<int, string>(36, "Wire & Cable Connections, Inc."),
                                                                                      new KeyValuePair<int, string>(37, "Protective Packaging Inc."),
                                                                                      new KeyValuePair<int, string>(38, "Portland Group"),
                                                                                      new KeyValuePair<int, string>(39, "Capco Supply, Inc."),
                                                                                      new KeyValuePair<int, string>(40, "Blodgett Supply"),
                                                                                      new KeyValuePair<int, string>(41, "Fran Dan"),
                                                                                      new KeyValuePair<int, string>(42, "Global Supply, Inc."),
                                                                                      new KeyValuePair<int, string>(43, "Neuco"),
                                                                                      new KeyValuePair<int, string>(44, "Digi-Key"),
                                                                                      new KeyValuePair<int, string>(45, "Online Components"),
                                                                                      new KeyValuePair<int, string>(46, "Pex Supply"),
                                                                                      new KeyValuePair<int, string>(47, "Pennco Boilers"),
                                                                                      new KeyValuePair<int, string>(48, "North Shore Heating Supply Co."),
                                                                                      new KeyValuePair<int, string>(49, "Tecmark Corporation"),
                                                                                      new KeyValuePair<int, string>(53, "Reznor/Thomas & Betts"),
                                                                                      new KeyValuePair<int, string>(56, "Burnham Commercial Boilers"),
                                                                                      new KeyValuePair<int, string>(59, "Crown Boiler"),
                                                                                      new KeyValuePair<int, string>(62, "Slant/Fin"),
                                                                                      new KeyValuePair<int, string>(63, "R.G. Davis & Co."),
                                                                                      new KeyValuePair<int, string>(64, "Webb Air")
                                                                                  };

        /// <summary>
        /// Assigned once per Populate call and copied into every row created in that run, so all
        /// seeded rows share one timestamp. Only Populate calls the private steps, so none of them
        /// sees the default value.
        /// </summary>
        private DateTime createdDate;

        /// <summary>
        /// Builds an upper-case, hyphen-separated slug from a display name. For example, "North
        /// &amp; South/East Co." becomes "NORTH &amp; SOUTH/EAST CO." and then loses the period and
        /// the ampersand, giving "NORTH  SOUTH/EAST CO". The slash turns into a hyphen, the double
        /// space into one space, and the last replace gives "NORTH-SOUTH-EAST-CO".
        /// </summary>
        private static string ToSeo(string source)
        {
            // The double-space replace makes one pass only, so a run of three or more spaces still
            // leaves repeated spaces and yields consecutive hyphens. Characters other than the
            // ones listed pass through unchanged.
            return source.ToUpper()
                         .Replace(".", string.Empty)
                         .Replace(",", string.Empty)
                         .Replace("&", string.Empty)
                         .Replace("/", "-")
                         .Replace("  ", " ")
                         .Replace(" ", "-");
        }

        /// <summary>
        /// Creates the Manufacturer, Heater, Model, Part chain, where each type's Parent is the one
        /// before it, plus a standalone Kit type with no parent.
        /// </summary>
        private void AddCategoryTypes()
        {
            // Marker check: once a type named Manufacturer exists, this step is treated as done.
            if (this.context.CategoryTypes.Any(key => key.Name == "Manufacturer")) return;
            // Also skips when any category type other than DefaultData's Normal exists, so the step
            // never adds missing types to a partly filled table.
            if (this.context.CategoryTypes.Any(key => key.Name != "Normal")) return;

            // create category types
            var manufacturerCategoryType = new CategoryType
            {
                CreatedDate = this.createdDate,
                Active = true,
                Name = "Manufacturer",
                Value = "Manufacturer"
            };

            // Linking by object reference instead of ID lets Entity Framework insert the parent
            // first and fill in the foreign key when the types are saved together.
            var heaterType = new CategoryType
            {
                Parent = manufacturerCategoryType,
                CreatedDate = this.createdDate,
                Active = true,
                Name = "Heater",
                Value = "Heater"
            };

            var modelType = new CategoryType
            {
                Parent = heaterType,
                CreatedDate = this.createdDate,
                Active = true,
                Name = "Model",
                Value = "Model"
            };

            var partType = new CategoryType
            {
                Parent = modelType,
                CreatedDate = this.createdDate,
                Active = true,
                Name = "Part",
                Value = "Part"
            };

            // Kit has no Parent, so it starts its own root beside the Manufacturer chain.
            var kitType = new CategoryType
            {
                CreatedDate = this.createdDate,
                Active = true,
                Name = "Kit",
                Value = "Kit"
            };

            // All five types are added before one SaveChanges call, so they are inserted together
            // and the parent links resolve within that save.
            this.context.CategoryTypes.Add(manufacturerCategoryType);
            this.context.CategoryTypes.Add(heaterType);
            this.context.CategoryTypes.Add(modelType);
            this.context.CategoryTypes.Add(partType);
            this.context.CategoryTypes.Add(kitType);
            // Saving here gives the Manufacturer type a database ID, which the manufacturer step
            // reads later in the same run.
            this.context.SaveChanges();
        }

        /// <summary>
        /// Inserts one active GeneralAttribute per name, using the name as both Name and CustomKey,
        /// all with TypeID 1.
        /// </summary>
        private void AddGeneralAttributes()
        {
            // Only the "Use" row is checked. If it exists the whole list is skipped, even if other
            // names are missing; if it was removed, the full list is added again beside any names
            // still present.
            if (this.context.GeneralAttributes.Any(key => key.Name == "Use")) return;

            // add general attributes
            var productAttributeGroups = new[]
                                             {
                                                 "Use", "Size", "Name", "Source Notes", "Quantity", "Call Out", "Source Document", "Function", "Fuel", "Notes", "Ignition", "Effective Date", "Replacement Date", "Start Serial", "Level", "Altitude", "End Serial", "In Out", "Heat Exchange", "Lonox", "Pump Type", "PRV Type", "Number of Ignition Trials, Flame Sense Method and Lock Out Reset Method", "Pre-Purge Time", "Reset Type", "Valve Replay Type", "Case", "Method of Flame Sensing", "Mounting/Enclosure Configuration", "Blower Relay", "Electrode", "Inducer", "Sense", "Connectors", "Try", "Proving Current", "TFI", "Configurations", "Enclosure", "Options", "Tries for Ignition, Flame Sense and Lockout Reset Methods", "Product Designation", "Inducer Control", "Proven Pressure Switch, Full Time Power, Termination", "Dwell Time", "Purge Timing", "Enclosure Configurations and Wiring Options or Assemblies or Non-Standard Configurations", "Combustion Blower Control, Post-purge time and Power Options", "PACKAGING", "HEAT-UP TIME AND IGNITOR OPTIONS", "THERMOSTAT CONNECTION", "Model", "Optional Features", "Ignitor Options", "Price", "Other Features", "Trial for Ignition", "CategoryID", "Cover", "Purge Feature", "Flame Establishing Period", "Inter-Purge Time", "Specifications", "Extended Information", "Description", "VLV_KEY", "IGN_Code", "VAL_Code", "PN_Avail", "Phase", "ST_DC", "END_DC", "REPL_PN", "REPL_IGN_CODE", "REPL_VAL_CODE", "ORIGINAL_NOTES", "REPL_NOTES", "Construction", "Tech Specs", "Header Type", "Part Use", "Family"
                                             }.Select(sel => new GeneralAttribute
                                                                 {
                                                                     TypeID = 1,
                                                                     Name = sel,
                                                                     CustomKey = sel,
                                                                     CreatedDate = createdDate,
                                                                     Active = true
                                                                 });

            // The Select is lazy, so the GeneralAttribute objects are built while AddRange
            // enumerates it. createdDate is read at that moment, and Populate has already set it.
            this.context.GeneralAttributes.AddRange(productAttributeGroups);
            // The attributes do not depend on category types, so their position between the other
            // two steps does not affect the result.
            this.context.SaveChanges();
        }

        /// <summary>
        /// Adds one Category per table entry under the Manufacturer type, visible but not included
        /// in the menu, with an SEO URL built from its name.
        /// </summary>
        private void AddCategories_Manufacturers()
        {
            // Marker check on one specific manufacturer name from the table. If a category with
            // that name exists, no entries are added, and entries already present by other names
            // are not compared.
            if (this.context.Categories.Any(x => x.Name == "SCP")) return;

            // Requires an active type named Manufacturer. Without one the step returns without
            // adding anything and without raising an error.
            var categoryType = this.context.CategoryTypes.FirstOrDefault(x => x.Active && x.Name == "Manufacturer");
            // This is the case when the first step skipped because the table already held other
            // types, or when the Manufacturer type is inactive.
            if (categoryType == null) return;

            // categoryType.ID is read from the tracked entity, which holds the database-assigned
            // key after the earlier save or after being loaded by this query.
            this.context.Categories.AddRange(IdToManufacturer.Select(x => new Category
            {
                TypeID = categoryType.ID,
                CustomKey = x.Key.ToString(),
                Name = x.Value,
                IsVisible = true,
                IncludeInMenu = false,
                SeoUrl = ToSeo(x.Value),
                SortOrder = x.Key,
                Active = true,
                CreatedDate = this.createdDate,
            }));
            // One save inserts every manufacturer category, or, if it throws, none of them from
            // this step.
            this.context.SaveChanges();
        }

        /// <summary>
        /// Each step saves on its own, not inside one transaction. If a later step fails, earlier
        /// steps stay committed, and a rerun skips them through their marker checks.
        /// </summary>
        public void Populate()
        {
            // Set before any step runs, so every row written in this call shares the same UTC
            // timestamp.
            this.createdDate = DateTime.UtcNow;
            // Must run before the manufacturer step, because that step finds its category type by
            // name and returns silently when the type is missing.
            this.AddCategoryTypes();
            this.AddGeneralAttributes();
            // Runs last because it depends on the Manufacturer category type saved by
            // AddCategoryTypes.
            this.AddCategories_Manufacturers();
        }
    }
}
