using MileTro.DataModel;
using MileTro.Interfaces.Models;

namespace MileTro.Mapper
{
	/// <summary>Maps a Country entity to its model.</summary>
	public static class CountryMapper
	{
		public static ICountryModel Map(Country entity) => entity.MapCountryModelFromEntityFull();
	}
}
