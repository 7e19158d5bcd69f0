using System.CodeDom.Compiler;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;
using System.Resources;

namespace MileTro.DataModel.Migrations
{
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed partial class HandlingCharges : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(HandlingCharges));
        string IMigrationMetadata.Id { get { return "201512262033462_HandlingCharges"; } }
        string IMigrationMetadata.Source { get { return null; } }
        string IMigrationMetadata.Target { get { return Resources.GetString("Target"); } }
    }
}
