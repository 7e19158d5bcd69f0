using System;
using System.Linq;
using System.Data.Entity;
using MileTro.DataModel;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using MileTro.Interfaces.Providers;
using MileTro.Interfaces.Providers.Shipments;
using MileTro.Interfaces.Workflow;
using MileTro.Mapper;
using MileTro.Models;
using MileTro.Searching;
using MoreLinq;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;

namespace MileTro.Workflow
{
	public class ShipmentWorkflow : WorkflowForBases<IShipmentModel, IShipmentSearchModel, IShipment, Shipment>, IShipmentWorkflow
	{
		private IShipOptionWorkflow ShipOptionWorkflow { get; }
		private IShipCarrierMethodWorkflow ShipCarrierMethodWorkflow { get; }
		private IShipCarrierWorkflow ShipCarrierWorkflow { get; }
		private IPackageWorkflow PackageWorkflow { get; }
		private IShipmentStatusWorkflow ShipmentStatusWorkflow { get; }

		/// <summary>
		/// Returns a single record from the database matching the trackingNumber provided.
		/// Returns null if no Model was found.
		/// </summary>
		/// <param name="trackingNumber">trackingNumber reported by the ShipCarrier</param>
		/// <returns>Returns null if no Model was found</returns>
		public IShipmentModel GetByTrackingNumber(string trackingNumber) => GetDbSet()
			.FilterByTrackingNumber(trackingNumber)
			.AsEnumerable()
			.Select(e => e.MapShipmentOld())
			.FirstOrDefault();

		protected override IQueryable<Shipment> FilterQueryByModelExtension(IQueryable<Shipment> query, IShipmentSearchModel search) => base.FilterQueryByModelExtension(query, search)
			.FilterByNullableHaveATypeSearchModel(search)
			.FilterByNullableHaveAStatusSearchModel(search)
			.FilterByTrackingNumber(search.TrackingNumber);

		/// <summary>
		///     Assigns the additional properties.
		/// </summary>
		/// <param name="entity">The entity.</param>
		/// <param name="model">The Model.</param>
		/// <param name="timestamp">The timestamp.</param>
		protected override void AssignAdditionalProperties(IShipment entity, IShipmentModel model, DateTime timestamp)
		{
			base.AssignAdditionalProperties(entity, model, timestamp);
			entity.Reference1 = model.Reference1;
			entity.Reference2 = model.Reference2;
			entity.Reference3 = model.Reference3;
			entity.ShipDate = model.ShipDate;
			entity.NegotiatedRate = model.NegotiatedRate;
			entity.PublishedRate = model.PublishedRate;
			entity.DateDelivered = model.DateDelivered;
			entity.ShipDate = model.ShipDate;
			entity.TrackingNumber = model.TrackingNumber;
			entity.Destination = model.Destination;
			entity.OriginContactID = model.OriginContactID;
			entity.DestinationContactID = model.DestinationContactID;
			entity.TypeID = model.TypeID;
			if (model.EstimatedDeliveryDate.HasValue)
				entity.EstimatedDeliveryDate = model.EstimatedDeliveryDate.Value;
			RelateShipmentStatus(entity, model);
			RelateShipCarrier(entity, model);
			RelateShipCarrierMethod(entity, model);
		}

		/// <summary>
		/// Deactivates a record from the database matching the trackingNumber provided.
		/// Returns false if no Model was found.
		/// </summary>
		/// <param name="trackingNumber">trackingNumber reported by the ShipCarrier</param>
		/// <returns>Returns false if no Model was found</returns>
		public bool DeactivateByTrackingNumber(string trackingNumber)
		{
			var shipment = GetDbSet().FilterByActive().FilterByTrackingNumber(trackingNumber).FirstOrDefault();
			return Deactivate(shipment);
		}

		private void RelateShipmentStatus(IHaveANullableStatusBase entity, IShipmentModel model)
		{
			// Shipment Status
			if (string.IsNullOrWhiteSpace(model.Status?.Name) && !string.IsNullOrWhiteSpace(model.StatusName))
			{
				if (model.Status == null)
					model.Status = new StatusModel {Active = true};
				model.Status.Name = model.StatusName;
			}
			var status = ShipmentStatusWorkflow.ResolveWithAutoGenerate(model.StatusID, model.Status);
			entity.StatusID = status?.ID;
			model.StatusID = status?.ID;
		}

		private void RelateShipCarrier(IShipment entity, IShipmentModel model)
		{
			// ShipCarrier
			if (string.IsNullOrWhiteSpace(model.ShipCarrier?.Name) && !string.IsNullOrWhiteSpace(model.CarrierName))
			{
				if (model.ShipCarrier == null)
					model.ShipCarrier = new ShipCarrierModel { IsInbound = true, IsOutbound = false, Active = true };
				model.ShipCarrier.Name = model.CarrierName;
			}
			var shipCarrier = ShipCarrierWorkflow.ResolveWithAutoGenerate(model.ShipCarrierID, model.ShipCarrier);
			entity.ShipCarrierID = shipCarrier?.ID;
			model.ShipCarrierID = shipCarrier?.ID;
		}

		private void RelateShipCarrierMethod(IShipment entity, IShipmentModel model)
		{
			// ShipCarrierMethod
			IShipCarrierMethodModel method = null;
			if (model.ShipCarrierMethodID.HasValue)
			{
				method = ShipCarrierMethodWorkflow.Resolve(model.ShipCarrierMethodID, model.ShipCarrierMethod?.CustomKey, model.ShipMethod);
			}
			if (method == null && string.IsNullOrWhiteSpace(model.ShipCarrierMethod?.Name) && !string.IsNullOrWhiteSpace(model.ShipMethod))
			{
				if (model.ShipCarrierMethod == null)
					model.ShipCarrierMethod = new ShipCarrierMethodModel {Active = true};
				model.ShipCarrierMethod.Name = model.ShipMethod;
				model.ShipCarrierMethod.ShipCarrierID = model.ShipCarrierID ?? 1;
				method = ShipCarrierMethodWorkflow.ResolveWithAutoGenerate(model.ShipCarrierMethodID, model.ShipCarrierMethod);
			}
			entity.ShipCarrierMethodID = method?.ID;
			model.ShipCarrierMethodID = method?.ID;
		}

		/// <summary>
		/// Use the Cart Session, rateKey, the ShipOption repo, the CartRepo and the repo save to assign the rate
		/// </summary>
		public bool ApplyShippingRateToCart(string rateKey, Guid sessionCartGuid, string accountPricePointKey, string cartType, IAccountModel account, ITaxProvider taxProvider, IShipmentProvider shipmentProvider, IAddressModel shipmentOrigin)
		{
			Contract.Requires<ArgumentNullException>(!string.IsNullOrWhiteSpace(cartType));
			var cart = EntityContext.Carts
				.FilterBySessionID(sessionCartGuid)
				.FilterByNullableTypeName(cartType, true)
				.SingleOrDefault();

			if (cart?.ShippingAddress == null) return false;
			var packages = PackageWorkflow.GetCartPackages(cart.ID).ToList();
			if (string.IsNullOrWhiteSpace(rateKey)) return false;
			var rate = shipmentProvider.GetRates(packages, cart.ShippingAddress.CreateAddressModelFromEntityFull(), shipmentOrigin).FirstOrDefault(r => r.OptionCode == rateKey);
			if (rate == null || rate.Rate == decimal.Zero)
				return false;
			var carrier = ShipCarrierWorkflow.ResolveWithAutoGenerate(null, new ShipCarrierModel { Name = rate.CarrierName, IsInbound = false, IsOutbound = true });
			var method = ShipCarrierMethodWorkflow.ResolveWithAutoGenerate(null, new ShipCarrierMethodModel {CustomKey = rate.OptionCode, Name = rate.OptionName, ShipCarrierID = carrier.ID.Value});
			var option = EntityContext.ShipOptions
				.FilterByActive()
				.FilterByName(rate.FullOptionName, true)
				.FilterByDescription(rate.FullOptionName)
				.FilterShipOptionsByShipCarrierMethodID(method.ID)
				.FirstOrDefault(x => x.Rate == rate.Rate)
				?.CreateShipOptionModelFromEntityFull();
			if (option == null)
				option = ShipOptionWorkflow.Create(new ShipOptionModel { Name = rate.FullOptionName, Description = rate.FullOptionName, Rate = rate.Rate, EstimatedDeliveryDate = DateExtensions.GenDateTime.AddDays(7), ShipCarrierMethodID = method.ID.Value, Active = true });
			if (cart.ShipOptionID == option.ID && option.ID.HasValue)
				return true;
			cart.ShipOptionID = option.ID.Value;
			return SavePrimaryUnitOfWork(false);
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ShipmentWorkflow"/> class.
		/// <para>Uses Default Constructors for All Dependencies</para>
		/// </summary>
		public ShipmentWorkflow()
		{
			PackageWorkflow = RegistryLoader.ContainerInstance.GetInstance<IPackageWorkflow>();
			ShipCarrierMethodWorkflow = RegistryLoader.ContainerInstance.GetInstance<IShipCarrierMethodWorkflow>();
			ShipCarrierWorkflow = RegistryLoader.ContainerInstance.GetInstance<IShipCarrierWorkflow>();
			ShipmentStatusWorkflow = RegistryLoader.ContainerInstance.GetInstance<IShipmentStatusWorkflow>();
			ShipOptionWorkflow = RegistryLoader.ContainerInstance.GetInstance<IShipOptionWorkflow>();
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ShipmentWorkflow"/> class.
		/// </summary>
		/// <param name="context">The context.</param>
		/// <param name="packageWorkflow">The package workflow.</param>
		/// <param name="shipCarrierMethodWorkflow">The ship carrier method workflow.</param>
		/// <param name="shipCarrierWorkflow">The ship carrier workflow.</param>
		/// <param name="shipmentStatusWorkflow">The shipment status workflow.</param>
		/// <param name="shipOptionWorkflow">The ship option workflow.</param>
		public ShipmentWorkflow(IMileTroEntities context, IPackageWorkflow packageWorkflow, IShipCarrierMethodWorkflow shipCarrierMethodWorkflow, IShipCarrierWorkflow shipCarrierWorkflow, IShipmentStatusWorkflow shipmentStatusWorkflow, IShipOptionWorkflow shipOptionWorkflow)
			: base(context)
		{
			PackageWorkflow = packageWorkflow;
			ShipCarrierMethodWorkflow = shipCarrierMethodWorkflow;
			ShipCarrierWorkflow = shipCarrierWorkflow;
			ShipmentStatusWorkflow = shipmentStatusWorkflow;
			ShipOptionWorkflow = shipOptionWorkflow;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ShipmentWorkflow"/> class.
		/// </summary>
		/// <param name="context">The context.</param>
		/// <param name="altContext">The alt context.</param>
		/// <param name="packageWorkflow">The package workflow.</param>
		/// <param name="shipCarrierMethodWorkflow">The ship carrier method workflow.</param>
		/// <param name="shipCarrierWorkflow">The ship carrier workflow.</param>
		/// <param name="shipmentStatusWorkflow">The shipment status workflow.</param>
		/// <param name="shipOptionWorkflow">The ship option workflow.</param>
		public ShipmentWorkflow(IMileTroEntities context, IMileTroEntities altContext, IPackageWorkflow packageWorkflow, IShipCarrierMethodWorkflow shipCarrierMethodWorkflow, IShipCarrierWorkflow shipCarrierWorkflow, IShipmentStatusWorkflow shipmentStatusWorkflow, IShipOptionWorkflow shipOptionWorkflow)
			: base(context, altContext)
		{
			PackageWorkflow = packageWorkflow;
			ShipCarrierMethodWorkflow = shipCarrierMethodWorkflow;
			ShipCarrierWorkflow = shipCarrierWorkflow;
			ShipmentStatusWorkflow = shipmentStatusWorkflow;
			ShipOptionWorkflow = shipOptionWorkflow;
		}

		/// <summary>
		/// Gets the base database set.
		/// </summary>
		/// <returns>IDbSet{`1}.</returns>
		protected override IDbSet<Shipment> GetDbSet() => EntityContext.Shipments;

		/// <summary>
		/// Gets the function that maps a Shipment entity to a full model.
		/// </summary>
		public override Func<Shipment, IShipmentModel> MapFromConcreteFull => BaseModelMapper.MapShipmentModelFromEntityFull;

		/// <summary>
		/// Gets the function that maps a Shipment entity to a lite model.
		/// </summary>
		public override Func<Shipment, IShipmentModel> MapFromConcreteLite => BaseModelMapper.MapShipmentModelFromEntityLite;

		/// <summary>
		/// Gets the function that maps a Shipment entity to a list model.
		/// </summary>
		public override Func<Shipment, IShipmentModel> MapFromConcreteList => BaseModelMapper.MapShipmentModelFromEntityList;
	}
}
