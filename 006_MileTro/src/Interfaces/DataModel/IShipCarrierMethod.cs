namespace MileTro.Interfaces.DataModel
{
	/// <summary>
	/// The purpose of this class is to provide an interface to the corresponding data model.
	/// </summary>
	public partial interface IShipCarrierMethod : INameableBase
	{
		/// <summary>
		/// Gets or sets the ship carrier identifier.
		/// </summary>
		/// <value>
		/// The ship carrier identifier.
		/// </value>
		int ShipCarrierID { get; set; }

		/// <summary>
		/// Gets or sets the type of the database entity in this case ShipCarrier.
		/// </summary>
		/// <value>
		/// The type of the database entity.
		/// </value>
		MileTro.DataModel.ShipCarrier ShipCarrier { get; set; }
	}
}
