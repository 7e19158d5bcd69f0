using System;

namespace MileTro.Interfaces.DataModel
{
	/// <summary>
	/// The purpose of this class is to provide an interface to the corresponding data model.
	/// </summary>
	public partial interface IShipOption : INameableBase
	{
		/// <summary>
		/// Gets or sets the estimated delivery date.
		/// </summary>
		/// <value>
		/// The estimated delivery date.
		/// </value>
		DateTime? EstimatedDeliveryDate { get; set; }

		/// <summary>
		/// Gets or sets the rate.
		/// </summary>
		/// <value>
		/// The rate.
		/// </value>
		decimal? Rate { get; set; }

		/// <summary>
		/// Gets or sets the ship carrier method identifier.
		/// </summary>
		/// <value>
		/// The ship carrier method identifier.
		/// </value>
		int ShipCarrierMethodID { get; set; }

		/// <summary>
		/// Gets or sets the type of the database entity in this case ShipCarrierMethod.
		/// </summary>
		/// <value>
		/// The type of the database entity.
		/// </value>
		MileTro.DataModel.ShipCarrierMethod ShipCarrierMethod { get; set; }
	}
}
