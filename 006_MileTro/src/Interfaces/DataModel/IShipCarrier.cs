using System;
using System.Collections.Generic;
using MileTro.DataModel;

namespace MileTro.Interfaces.DataModel
{
	/// <summary>
	/// The purpose of this class is to provide an interface to the corresponding data model.
	/// </summary>
	public partial interface IShipCarrier : IContactableBase
	{
		/// <summary>
		/// Gets or sets the point of contact.
		/// </summary>
		/// <value>
		/// The point of contact.
		/// </value>
		string PointOfContact { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether this instance is inbound.
		/// </summary>
		/// <value>
		///   <c>true</c> if this instance is inbound; otherwise, <c>false</c>.
		/// </value>
		bool IsInbound { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether this instance is outbound.
		/// </summary>
		/// <value>
		///   <c>true</c> if this instance is outbound; otherwise, <c>false</c>.
		/// </value>
		bool IsOutbound { get; set; }

		/// <summary>
		/// Gets or sets the username.
		/// </summary>
		/// <value>
		/// The username.
		/// </value>
		string Username { get; set; }

		/// <summary>
		/// Gets or sets the encrypted password.
		/// </summary>
		/// <value>
		/// The encrypted password.
		/// </value>
		/// <remarks>Store the password attribute as encrypted in the database.</remarks>
		string EncryptedPassword { get; set; }

		/// <summary>
		/// Gets or sets the authentication.
		/// </summary>
		/// <value>
		/// The authentication.
		/// </value>
		string Authentication { get; set; }

		/// <summary>
		/// Gets or sets the account number.
		/// </summary>
		/// <value>
		/// The account number.
		/// </value>
		string AccountNumber { get; set; }

		/// <summary>
		/// Gets or sets the sales rep.
		/// </summary>
		/// <value>
		/// The sales rep.
		/// </value>
		string SalesRep { get; set; }

		/// <summary>
		/// Gets or sets the pickup time.
		/// </summary>
		/// <value>
		/// The pickup time.
		/// </value>
		DateTime? PickupTime { get; set; }

		/// <summary>
		/// Gets or sets the address identifier.
		/// </summary>
		/// <value>
		/// The address identifier.
		/// </value>
		int? AddressID { get; set; }

		/// <summary>
		/// Gets or sets the type of the database entity in this case Address.
		/// </summary>
		/// <value>
		/// The type of the database entity.
		/// </value>
		MileTro.DataModel.Address Address { get; set; }

		/// <summary>
		/// Gets or sets the purchase orders.
		/// </summary>
		/// <value>
		/// The purchase orders.
		/// </value>
		ICollection<MileTro.DataModel.PurchaseOrder> PurchaseOrders { get; set; }

		/// <summary>
		/// Gets or sets the ship carrier methods.
		/// </summary>
		/// <value>
		/// The ship carrier methods.
		/// </value>
		ICollection<MileTro.DataModel.ShipCarrierMethod> ShipCarrierMethods { get; set; }

		/// <summary>
		/// Gets or sets the shipments.
		/// </summary>
		/// <value>
		/// The shipments.
		/// </value>
		ICollection<MileTro.DataModel.Shipment> Shipments { get; set; }

		/// <summary>
		/// Gets or sets the ship vias.
		/// </summary>
		/// <value>
		/// The ship vias.
		/// </value>
		ICollection<MileTro.DataModel.ShipVia> ShipVias { get; set; }

		/// <summary>
		/// Gets or sets the carrier origins.
		/// </summary>
		/// <value>
		/// The carrier origins.
		/// </value>
		ICollection<MileTro.DataModel.CarrierOrigin> CarrierOrigins { get; set; }

		/// <summary>
		/// Gets or sets the carrier invoices.
		/// </summary>
		/// <value>
		/// The carrier invoices.
		/// </value>
		ICollection<CarrierInvoice> CarrierInvoices { get; set; }
	}
}
