namespace MileTro.DataModel.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    public sealed partial class StoreCartFees : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(StoreCartFees));
        
        string IMigrationMetadata.Id
        {
            get { return "201601282149219_StoreCartFees"; }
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
