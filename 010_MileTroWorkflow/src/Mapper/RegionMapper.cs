using MileTro.DataModel;
using MileTro.Interfaces.Models;

namespace MileTro.Mapper
{
	/// <summary>Maps a Region entity to its model.</summary>
	public static class RegionMapper
	{
		public static IRegionModel Map(Region entity) => entity.MapRegionModelFromEntityFull();
	}
}
