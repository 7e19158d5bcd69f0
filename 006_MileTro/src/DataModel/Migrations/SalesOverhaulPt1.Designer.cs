namespace MileTro.DataModel.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;

    public sealed partial class SalesOverhaulPt1 : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(SalesOverhaulPt1));
        
        string IMigrationMetadata.Id
        {
            get { return "201602242343368_SalesOverhaulPt1"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
    }
}
