/*
 * Reshapes the store schema: category file captions are folded into names, and image and video
 * size columns get shorter names and become nullable integers. Down runs the steps in reverse
 * order, ending by re-creating the product index that Up drops first.
 */
namespace MileTro.DataModel.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class SalesOverhaulPt4 : DbMigration
    {
        public override void Up()
        {
            DropIndex("Products.Product", new[] { "UpdatedDate" });
            // This must run before Caption is dropped on the next line, or the captions are lost.
            // It only fills names that are null or empty; for example, Name '' with Caption
            // 'Front' becomes 'Front', while Name 'A' with Caption 'B' stays 'A'.
            Sql("UPDATE [Categories].[CategoryFile] SET [Name] = [Caption] WHERE ([Name] IS NULL OR [Name] = '') AND [Caption] IS NOT NULL");
            DropColumn("Categories.CategoryFile", "Caption");
            // Each rename comes before its AlterColumn because the alter targets the new name.
            // Int() with no nullable argument leaves the column nullable.
            RenameColumn("Media.Image", "FullImageHeight", "FullHeight");
            AlterColumn("Media.Image", "FullHeight", c => c.Int());
            RenameColumn("Media.Image", "FullImageWidth", "FullWidth");
            AlterColumn("Media.Image", "FullWidth", c => c.Int());
            RenameColumn("Media.Image", "ThumbImageHeight", "ThumbHeight");
            AlterColumn("Media.Image", "ThumbHeight", c => c.Int());
            RenameColumn("Media.Image", "ThumbImageWidth", "ThumbWidth");
            AlterColumn("Media.Image", "ThumbWidth", c => c.Int());
            // The video size columns change from non-nullable to nullable, as Down's nullable:
            // false shows.
            RenameColumn("Media.Video", "Height", "FullHeight");
            AlterColumn("Media.Video", "FullHeight", c => c.Int());
            RenameColumn("Media.Video", "Width", "FullWidth");
            AlterColumn("Media.Video", "FullWidth", c => c.Int());
        }
        
        public override void Down()
        {
            Sql("UPDATE [Media].[Video] SET [FullWidth] = 0 WHERE [FullWidth] IS NULL");
            AlterColumn("Media.Video", "FullWidth", c => c.Int(nullable: false));
            RenameColumn("Media.Video", "FullWidth", "Width");
            Sql("UPDATE [Media].[Video] SET [FullHeight] = 0 WHERE [FullHeight] IS NULL");
            AlterColumn("Media.Video", "FullHeight", c => c.Int(nullable: false));
            RenameColumn("Media.Video", "FullHeight", "Height");
            RenameColumn("Media.Image", "ThumbWidth", "ThumbImageWidth");
            RenameColumn("Media.Image", "ThumbHeight", "ThumbImageHeight");
            RenameColumn("Media.Image", "FullWidth", "FullImageWidth");
            RenameColumn("Media.Image", "FullHeight", "FullImageHeight");
            AddColumn("Categories.CategoryFile", "Caption", c => c.String(nullable: false, maxLength: 1000, unicode: false));
            Sql("UPDATE [Categories].[CategoryFile] SET [Caption] = [Name] WHERE [Caption] = '' AND [Name] IS NOT NULL");
            CreateIndex("Products.Product", "UpdatedDate");
        }
    }
}
