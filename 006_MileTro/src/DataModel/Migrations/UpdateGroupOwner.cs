using System.CodeDom.Compiler;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;
using System.Resources;

namespace MileTro.DataModel.Migrations
{
    /// <summary>
    /// Defines the <see cref="UpdateGroupOwner" />
    /// </summary>
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed class UpdateGroupOwner : DbMigration, IMigrationMetadata
    {
        /// <summary>
        /// Defines the Resources
        /// </summary>
        private readonly ResourceManager Resources = new ResourceManager(typeof(UpdateGroupOwner));

        /// <summary>
        /// Gets the Id
        /// </summary>
        string IMigrationMetadata.Id
        {
            get { return "201608221438094_UpdateGroupOwner"; }
        }

        /// <summary>
        /// Gets the Source
        /// </summary>
        string IMigrationMetadata.Source
        {
            get { return null; }
        }

        /// <summary>
        /// Gets the Target
        /// </summary>
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }

        /// <summary>
        /// The Up
        /// </summary>
        public override void Up()
        {
            AddColumn("Contacts.Group", "UserID", c => c.Int());
            CreateIndex("Contacts.Group", "UserID");
            AddForeignKey("Contacts.Group", "UserID", "Contacts.User", "ID");
        }
        
        /// <summary>
        /// The Down
        /// </summary>
        public override void Down()
        {
            DropForeignKey("Contacts.Group", "UserID", "Contacts.User");
            DropIndex("Contacts.Group", new[] { "UserID" });
            DropColumn("Contacts.Group", "UserID");
        }
    }
}
