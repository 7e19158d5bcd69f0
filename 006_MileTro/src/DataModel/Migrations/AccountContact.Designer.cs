namespace MileTro.DataModel.Migrations
{
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;

    public sealed partial class AccountContact : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(AccountContact));

        string IMigrationMetadata.Id
        {
            get { return "201607262114256_AccountContact"; }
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
