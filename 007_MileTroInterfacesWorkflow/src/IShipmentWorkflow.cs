/*
 * Declares the shipment workflow contract from the shared list, map, cache, get, create/update,
 * deactivate, reactivate and delete base contracts. It adds a way to apply a shipping rate to a
 * cart and a lookup by tracking number.
 */
using MileTro.DataModel;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using MileTro.Interfaces.Providers;
using MileTro.Interfaces.Providers.Shipments;
using System;

namespace MileTro.Interfaces.Workflow
{
	public interface IShipmentWorkflow
		: IWorkflowForBases<IShipmentModel, IShipmentSearchModel, IShipment, Shipment>
		, IWorkflowBaseHasAll<IShipmentModel, IShipmentSearchModel, IShipment, Shipment>
		, IWorkflowBaseHasMaps<Shipment, IShipmentModel>
		, IWorkflowHasCache<IShipmentModel>
		, IWorkflowBaseHasGet<IShipmentModel, IShipmentSearchModel>
		, IWorkflowBaseHasCreateUpdate<IShipmentModel>
		, IWorkflowBaseHasDeactivate
		, IWorkflowBaseHasReactivate
		, IWorkflowBaseHasDelete
	{
		/// <summary>
		/// Each collaborator is passed in on every call, including the tax provider, the shipment
		/// provider and the origin address. The cart is identified by a session Guid together with
		/// a cart type string.
		/// </summary>
		bool ApplyShippingRateToCart(string rateKey, Guid sessionCartGuid, string accountPricePointKey, string cartType, IAccountModel account, ITaxProvider taxProvider, IShipmentProvider shipmentProvider, IAddressModel shipmentOrigin);

		IShipmentModel GetByTrackingNumber(string packageTrackingNumber);
	}
}
