using MileTro.DataModel;
using MileTro.Models;

namespace MileTro.Mapper
{
	/// <summary>Maps an Address entity to the concrete AddressModel that ContactModel and the shipping providers take.</summary>
	public static class AddressMapper
	{
		public static AddressModel Map(Address entity) => (AddressModel)entity.MapAddressModelFromEntityFull();
	}
}
