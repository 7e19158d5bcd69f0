using System;

namespace MileTro.Interfaces.DataModel
{
	/// <summary>
	/// The purpose of this class is to provide an interface to the corresponding data model.
	/// </summary>
	public partial interface IShipmentEvent : IBase
	{
		/// <summary>
		/// Gets or sets the note.
		/// </summary>
		/// <value>
		/// The note.
		/// </value>
		string Note { get; set; }

		/// <summary>
		/// Gets or sets the event date.
		/// </summary>
		/// <value>
		/// The event date.
		/// </value>
		DateTime EventDate { get; set; }

		/// <summary>
		/// Gets or sets the address identifier.
		/// </summary>
		/// <value>
		/// The address identifier.
		/// </value>
		int AddressID { get; set; }

		/// <summary>
		/// Gets or sets the type of the database entity in this case Address.
		/// </summary>
		/// <value>
		/// The type of the database entity.
		/// </value>
		MileTro.DataModel.Address Address { get; set; }

		/// <summary>
		/// Gets or sets the shipment identifier.
		/// </summary>
		/// <value>
		/// The shipment identifier.
		/// </value>
		int ShipmentID { get; set; }

		/// <summary>
		/// Gets or sets the type of the database entity in this case Shipment.
		/// </summary>
		/// <value>
		/// The type of the database entity.
		/// </value>
		MileTro.DataModel.Shipment Shipment { get; set; }
	}
}
