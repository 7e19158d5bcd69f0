/*
 * Map gives the generated Full form of a section with its related models; MapLite gives the Lite
 * form with only related keys and names.
 */
using MileTro.DataModel;
using MileTro.Interfaces.Models;

namespace MileTro.Mapper
{
	/// <summary>Maps an InventoryLocationSection entity to its model.</summary>
	public static class InventoryLocationSectionMapper
	{
		public static IInventoryLocationSectionModel Map(InventoryLocationSection entity) => entity.MapInventoryLocationSectionModelFromEntityFull();

		public static IInventoryLocationSectionModel MapLite(InventoryLocationSection entity) => entity.MapInventoryLocationSectionModelFromEntityLite();
	}
}
