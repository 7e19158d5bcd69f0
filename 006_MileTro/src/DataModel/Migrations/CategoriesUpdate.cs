/*
 * Moves the eight category tables from the Catalog schema to a Categories schema and adds a
 * non-nullable IncludeInMenu flag to Categories.Category, with Down reversing both. Each direction
 * runs in three phases: drop every foreign key whose dependent table is moving, transfer the
 * tables, then re-create the same keys under the new schema's table names. Keys from these tables
 * to principals that stay put (Catalog.GeneralAttribute, Catalog.AttributeValue, Media.File,
 * Media.Library) are rebuilt too, because the dependent side's name changes.
 */
namespace MileTro.DataModel.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class CategoriesUpdate : DbMigration
    {
        /// <summary>
        /// EF6 names a foreign key it creates as FK_ plus dependent table, principal table and
        /// column, for example FK_Catalog.Category_Catalog.Category_ParentID, and DropForeignKey
        /// without an explicit name rebuilds that same string from its arguments. A schema transfer
        /// leaves constraint names untouched, so the keys are dropped while the arguments still
        /// match the Catalog names, then re-added so their names carry Categories.
        /// </summary>
        public override void Up()
        {
            // Covers every key whose dependent table moves, including the self-references on
            // Category and CategoryType; a key left out of this list would keep its Catalog-based
            // name, and a later DropForeignKey called with Categories names would not find it.
            DropForeignKey("Catalog.Category", "ParentID", "Catalog.Category");
            DropForeignKey("Catalog.Category", "CategoryTypeID", "Catalog.CategoryType");
            DropForeignKey("Catalog.CategoryAttribute", "CategoryID", "Catalog.Category");
            DropForeignKey("Catalog.CategoryAttribute", "AttributeValueID", "Catalog.AttributeValue");
            DropForeignKey("Catalog.CategoryAttributeFilter", "CategoryID", "Catalog.Category");
            DropForeignKey("Catalog.CategoryAttributeFilter", "AttributeID", "Catalog.GeneralAttribute");
            DropForeignKey("Catalog.CategoryFile", "CategoryID", "Catalog.Category");
            DropForeignKey("Catalog.CategoryFile", "FileID", "Media.File");
            DropForeignKey("Catalog.CategoryImage", "CategoryID", "Catalog.Category");
            DropForeignKey("Catalog.CategoryImage", "MediaLibraryID", "Media.Library");
            DropForeignKey("Catalog.CategoryMask", "CategoryID", "Catalog.Category");
            DropForeignKey("Catalog.CategoryMaskHash", "CategoryMaskID", "Catalog.CategoryMask");
            DropForeignKey("Catalog.CategoryMaskHash", "AttributeID", "Catalog.GeneralAttribute");
            DropForeignKey("Catalog.CategoryType", "ParentID", "Catalog.CategoryType");
            // Only the schema changes; columns and rows stay with each table. With every key
            // involving these tables already dropped, the order of the eight moves carries no
            // dependency.
            MoveTable(name: "Catalog.Category", newSchema: "Categories");
            MoveTable(name: "Catalog.CategoryAttribute", newSchema: "Categories");
            MoveTable(name: "Catalog.CategoryAttributeFilter", newSchema: "Categories");
            MoveTable(name: "Catalog.CategoryFile", newSchema: "Categories");
            MoveTable(name: "Catalog.CategoryImage", newSchema: "Categories");
            MoveTable(name: "Catalog.CategoryMaskHash", newSchema: "Categories");
            MoveTable(name: "Catalog.CategoryMask", newSchema: "Categories");
            MoveTable(name: "Catalog.CategoryType", newSchema: "Categories");
            // Moved tables are named by Categories and unmoved principals by their own schema.
            // principalColumn is given because each principal's key column has its own name, and
            // no cascadeDelete argument is passed, so EF6 creates these keys without cascading
            // deletes.
            AddForeignKey("Categories.CategoryType", "ParentID", "Categories.CategoryType", principalColumn: "CategoryTypeID");
            AddForeignKey("Categories.CategoryMaskHash", "AttributeID", "Catalog.GeneralAttribute", principalColumn: "GeneralAttributeID");
            AddForeignKey("Categories.CategoryMaskHash", "CategoryMaskID", "Categories.CategoryMask", principalColumn: "CategoryMaskID");
            AddForeignKey("Categories.CategoryMask", "CategoryID", "Categories.Category", principalColumn: "CategoryID");
            AddForeignKey("Categories.CategoryImage", "MediaLibraryID", "Media.Library", principalColumn: "MediaLibraryID");
            AddForeignKey("Categories.CategoryImage", "CategoryID", "Categories.Category", principalColumn: "CategoryID");
            AddForeignKey("Categories.CategoryFile", "FileID", "Media.File", principalColumn: "FileID");
            AddForeignKey("Categories.CategoryFile", "CategoryID", "Categories.Category", principalColumn: "CategoryID");
            AddForeignKey("Categories.CategoryAttributeFilter", "AttributeID", "Catalog.GeneralAttribute", principalColumn: "GeneralAttributeID");
            AddForeignKey("Categories.CategoryAttributeFilter", "CategoryID", "Categories.Category", principalColumn: "CategoryID");
            AddForeignKey("Categories.CategoryAttribute", "AttributeValueID", "Catalog.AttributeValue", principalColumn: "AttributeValueID");
            AddForeignKey("Categories.CategoryAttribute", "CategoryID", "Categories.Category", principalColumn: "CategoryID");
            AddForeignKey("Categories.Category", "CategoryTypeID", "Categories.CategoryType", principalColumn: "CategoryTypeID");
            AddForeignKey("Categories.Category", "ParentID", "Categories.Category", principalColumn: "CategoryID");
            // Added after the move so it is created directly on Categories.Category. Being
            // non-nullable with default true, every existing category row receives true and so
            // shows in menus until changed.
            AddColumn("Categories.Category", "IncludeInMenu", c => c.Boolean(nullable: false, defaultValue: true));
        }
        
        /// <summary>
        /// Undoes Up in reverse: the column goes first, then the keys are dropped using exactly the
        /// Categories names Up gave them, the tables return to Catalog, and the keys are rebuilt
        /// with Catalog names.
        /// </summary>
        public override void Down()
        {
            // Dropping the column discards every stored IncludeInMenu value; applying Up again
            // sets all rows back to true, not to their earlier values.
            DropColumn("Categories.Category", "IncludeInMenu");
            DropForeignKey("Categories.CategoryType", "ParentID", "Categories.CategoryType");
            DropForeignKey("Categories.CategoryMaskHash", "AttributeID", "Catalog.GeneralAttribute");
            DropForeignKey("Categories.CategoryMaskHash", "CategoryMaskID", "Categories.CategoryMask");
            DropForeignKey("Categories.CategoryMask", "CategoryID", "Categories.Category");
            DropForeignKey("Categories.CategoryImage", "MediaLibraryID", "Media.Library");
            DropForeignKey("Categories.CategoryImage", "CategoryID", "Categories.Category");
            DropForeignKey("Categories.CategoryFile", "FileID", "Media.File");
            DropForeignKey("Categories.CategoryFile", "CategoryID", "Categories.Category");
            DropForeignKey("Categories.CategoryAttributeFilter", "AttributeID", "Catalog.GeneralAttribute");
            DropForeignKey("Categories.CategoryAttributeFilter", "CategoryID", "Categories.Category");
            DropForeignKey("Categories.CategoryAttribute", "AttributeValueID", "Catalog.AttributeValue");
            DropForeignKey("Categories.CategoryAttribute", "CategoryID", "Categories.Category");
            DropForeignKey("Categories.Category", "CategoryTypeID", "Categories.CategoryType");
            DropForeignKey("Categories.Category", "ParentID", "Categories.Category");
            MoveTable(name: "Categories.CategoryType", newSchema: "Catalog");
            MoveTable(name: "Categories.CategoryMask", newSchema: "Catalog");
            MoveTable(name: "Categories.CategoryMaskHash", newSchema: "Catalog");
            MoveTable(name: "Categories.CategoryImage", newSchema: "Catalog");
            MoveTable(name: "Categories.CategoryFile", newSchema: "Catalog");
            MoveTable(name: "Categories.CategoryAttributeFilter", newSchema: "Catalog");
            MoveTable(name: "Categories.CategoryAttribute", newSchema: "Catalog");
            MoveTable(name: "Categories.Category", newSchema: "Catalog");
            // These calls use the same arguments Up drops with, so Up can find and drop them again
            // after a rollback.
            AddForeignKey("Catalog.Category", "ParentID", "Catalog.Category", principalColumn: "CategoryID");
            AddForeignKey("Catalog.Category", "CategoryTypeID", "Catalog.CategoryType", principalColumn: "CategoryTypeID");
            AddForeignKey("Catalog.CategoryAttribute", "CategoryID", "Catalog.Category", principalColumn: "CategoryID");
            AddForeignKey("Catalog.CategoryAttribute", "AttributeValueID", "Catalog.AttributeValue", principalColumn: "AttributeValueID");
            AddForeignKey("Catalog.CategoryAttributeFilter", "CategoryID", "Catalog.Category", principalColumn: "CategoryID");
            AddForeignKey("Catalog.CategoryAttributeFilter", "AttributeID", "Catalog.GeneralAttribute", principalColumn: "GeneralAttributeID");
            AddForeignKey("Catalog.CategoryFile", "CategoryID", "Catalog.Category", principalColumn: "CategoryID");
            AddForeignKey("Catalog.CategoryFile", "FileID", "Media.File", principalColumn: "FileID");
            AddForeignKey("Catalog.CategoryImage", "CategoryID", "Catalog.Category", principalColumn: "CategoryID");
            AddForeignKey("Catalog.CategoryImage", "MediaLibraryID", "Media.Library", principalColumn: "MediaLibraryID");
            AddForeignKey("Catalog.CategoryMask", "CategoryID", "Catalog.Category", principalColumn: "CategoryID");
            AddForeignKey("Catalog.CategoryMaskHash", "CategoryMaskID", "Catalog.CategoryMask", principalColumn: "CategoryMaskID");
            AddForeignKey("Catalog.CategoryMaskHash", "AttributeID", "Catalog.GeneralAttribute", principalColumn: "GeneralAttributeID");
            AddForeignKey("Catalog.CategoryType", "ParentID", "Catalog.CategoryType", principalColumn: "CategoryTypeID");
        }
    }
}
