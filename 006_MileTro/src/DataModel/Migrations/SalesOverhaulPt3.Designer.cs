namespace MileTro.DataModel.Migrations
{
	using System.Data.Entity.Migrations.Infrastructure;
	using System.Resources;
	
	public sealed partial class SalesOverhaulPt3 : IMigrationMetadata
	{
		private readonly ResourceManager Resources = new ResourceManager(typeof(SalesOverhaulPt3));
		
		string IMigrationMetadata.Id
		{
			get { return "201604251845225_SalesOverhaulPt3"; }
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
