using System;
using System.CodeDom.Compiler;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;
using System.Resources;

namespace MileTro.DataModel.Migrations
{
    /// <summary>
    /// Defines the <see cref="LastSeenDateForUserGroup" />
    /// </summary>
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed class LastSeenDateForUserGroup : DbMigration, IMigrationMetadata
    {
        /// <summary>
        /// Defines the Resources
        /// </summary>
        private readonly ResourceManager Resources = new ResourceManager(typeof(LastSeenDateForUserGroup));

        /// <summary>
        /// Gets the Id
        /// </summary>
        string IMigrationMetadata.Id
        {
            get { return "201608301431422_LastSeenDateForUserGroup"; }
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
            AddColumn("Contacts.UserGroup", "LastSeenDate", c => c.DateTime(storeType: "smalldatetime"));
        }
        
        /// <summary>
        /// The Down
        /// </summary>
        public override void Down()
        {
            DropColumn("Contacts.UserGroup", "LastSeenDate");
        }
    }
}
