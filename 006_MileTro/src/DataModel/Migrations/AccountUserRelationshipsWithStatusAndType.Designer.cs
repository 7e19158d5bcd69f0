namespace MileTro.DataModel.Migrations {
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Builders;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Data.Entity.Migrations.Model;
    using System.Data.Entity.Migrations.Utilities;
    using System.Data.Entity.Spatial;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed partial class AccountUserRelationshipsWithStatusAndType : IMigrationMetadata {
        private readonly ResourceManager Resources = new ResourceManager(typeof(AccountUserRelationshipsWithStatusAndType));
        
        string IMigrationMetadata.Id {
            get { return "201608101838137_AccountUserRelationshipsWithStatusAndType"; }
        }
        
        string IMigrationMetadata.Source {
            get { return null; }
        }
        
        string IMigrationMetadata.Target {
            get { return Resources.GetString("Target"); }
        }
    }
}
