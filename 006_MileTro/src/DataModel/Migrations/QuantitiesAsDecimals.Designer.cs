namespace MileTro.DataModel.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    public sealed partial class QuantitiesAsDecimals : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(QuantitiesAsDecimals));
        
        string IMigrationMetadata.Id
        {
            get { return "201605181811275_QuantitiesAsDecimals"; }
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
