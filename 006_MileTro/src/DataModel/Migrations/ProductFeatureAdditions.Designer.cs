namespace MileTro.DataModel.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed partial class ProductFeatureAdditions : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(ProductFeatureAdditions));
        
        string IMigrationMetadata.Id
        {
            get { return "201512112009058_ProductFeatureAdditions"; }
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
