using MileTro.DataModel;
using MileTro.Interfaces.Models;

namespace MileTro.Mapper
{
	/// <summary>Maps a PriceRounding entity to its model.</summary>
	public static class PriceRoundingMapper
	{
		public static IPriceRoundingModel Map(PriceRounding entity) => entity.MapPriceRoundingModelFromEntityFull();
	}
}
