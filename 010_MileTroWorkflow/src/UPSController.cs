/*
 * Keeps stored shipments in step with two UPS sources. Sync runs the Quantum View pass first, then
 * the WorldShip end-of-day pass. The Quantum View pass takes each package in the origin list,
 * looks up its live tracking data, and creates or updates its shipment. The end-of-day pass reads
 * staged rows, creates a shipment only when none exists for the tracking number, then deletes that
 * staged row. Both passes go through the shipment workflow and catch failures per item, writing
 * them to debug output.
 */
using MileTro.DataModel;
using MileTro.Integration.Shipping.UPS;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using MileTro.Interfaces.Workflow;
using MileTro.Models;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace MileTro.Workflow
{
	public class UPSController : WorkflowBase
	{

		#region Constructor
		// default constructor
		public UPSController()
		{
			// Resolves the shipment workflow from the shared container instead of taking it as an
			// argument.
			ShipmentWorkflow = RegistryLoader.ContainerInstance.GetInstance<IShipmentWorkflow>();
		}

		/// <summary>
		/// constructor for Dependency Injection
		/// </summary>
		public UPSController(IMileTroEntities context, IShipmentWorkflow shipmentWorkflow)
			: base(context)
		{
			ShipmentWorkflow = shipmentWorkflow;
		}

		#endregion

		#region Properties
		IShipmentWorkflow ShipmentWorkflow { get; }
		#endregion

        #region Search

        public List<UPSEndOfDay> SearchUPSEndOfDay()
        {
            // Returns every staged end-of-day row, unfiltered; the identity Select changes
            // nothing.
            return EntityContext.UPSEndOfDays.Select(s => s).ToList();
        }

        #endregion

        #region Admin Methods

        public void Sync()
		{
			UpdateFromQuantumView();
			// Runs second, so any tracking number that already has a shipment, including one just
			// written by the first pass, is skipped there and its staged row stays.
			UpdateFromWorldShipEndOfDay();
		}

		public void UpdateFromQuantumView()
		{
			List<Integration.Shipping.UPS.Models.Shipment> packages = UPSQuantumRepository.GetOriginList();

			foreach(var package in packages)
			{
				// These two lookups sit outside the try, so an exception from either ends the
				// whole pass rather than only this package.
				var model = ShipmentWorkflow.Get(package.TrackingNumber);
				var response = Integration.Shipping.UPS.Models.Tracking.GetTrackResponse(package.TrackingNumber);
				// If the response holds no shipment, this is null and the first member access
				// below throws into the catch.
				var trackingPackage = response.Shipments.FirstOrDefault();

				try
				{
					var savedModel = new ShipmentModel()
					{
						CarrierName = "UPS",
						Reference1 = package.ShipmentReferenceNumber,
						Reference2 = package.PackageReferenceNumber,
						Reference3 = package.ShipperNumber,
						TrackingNumber = package.TrackingNumber,
						StatusName = trackingPackage.Package.Activities.OrderByDescending(a => a.DateTime).Select(s => s.Status.StatusType.Description).FirstOrDefault(),
						ShipMethod = String.Empty,
						ShipDate = DateTime.Parse(trackingPackage.PickupDate.Insert(4, "/").Insert(7, "/")),
						LastLocation = trackingPackage.Package.Activities.OrderByDescending(a => a.DateTime).Where(a => a.ActivityLocation.Address.City != null).Select(a => a.ActivityLocation.Address.City).FirstOrDefault() + ", "
						+ trackingPackage.Package.Activities.OrderByDescending(a => a.DateTime).Where(a => a.ActivityLocation.Address.StateProvinceCode != null).Select(a => a.ActivityLocation.Address.StateProvinceCode).FirstOrDefault() + ", "
						+ trackingPackage.Package.Activities.OrderByDescending(a => a.DateTime).Where(a => a.ActivityLocation.Address.PostalCode != null).Select(a => a.ActivityLocation.Address.PostalCode).FirstOrDefault(),
						Destination = trackingPackage.ShipTo.Address.City + ", " + trackingPackage.ShipTo.Address.StateProvinceCode + " " + trackingPackage.ShipTo.Address.PostalCode,
						EstimatedDeliveryDate = (trackingPackage.EstimatedDeliveryDetails?.Date != null) ? DateTime.Parse(trackingPackage.EstimatedDeliveryDetails.Date) : ((trackingPackage.ScheduledDeliveryDate == null) ? (DateTime?)null : DateTime.Parse(trackingPackage.ScheduledDeliveryDate.Insert(4, "/").Insert(7, "/") + " " + trackingPackage.ScheduledDeliveryTime?.Insert(2, ":").Insert(5, ":"))),
						DestinationContact = new ContactModel()
						{
							Address = new AddressModel()
							{
								City = trackingPackage.ShipTo.Address.City,
								RegionCustomKey = trackingPackage.ShipTo.Address.StateProvinceCode,
								PostalCode = trackingPackage.ShipTo.Address.PostalCode
							}
						},
						OriginContact = new ContactModel()
						{
							Address = new AddressModel()
							{
								City = trackingPackage.Shipper.Address.City,
								RegionCustomKey = trackingPackage.Shipper.Address.StateProvinceCode,
								PostalCode = trackingPackage.Shipper.Address.PostalCode
							}
						},
						NegotiatedRate = null,
						PublishedRate = null,
						CompanyName = string.Empty,
						VarianceLevel = 1
					};

					if(model == null)
					{
						ShipmentWorkflow.Create(savedModel);
					}
					else
					{
						// Copying the stored ID makes Update target the existing row instead of a
						// new one.
						savedModel.ID = model.ID;
						ShipmentWorkflow.Update(savedModel);
					}
				}
				catch(Exception ex)
				{
					Debug.WriteLine("Issue processing item from UPS Quantum View: " + package.TrackingNumber);
					Debug.WriteLine(ex);
				}
			}
		}

		public void UpdateFromWorldShipEndOfDay()
		{
			var records = SearchUPSEndOfDay();
			// One timestamp serves as both created and ship date for every row in this pass.
			var created = DateExtensions.GenDateTime;
			foreach(var record in records)
			{
				var model = ShipmentWorkflow.GetByTrackingNumber(record.PackageTrackingNumber);
				try
				{
					if(model != null)
					{
						// Skipping also skips the delete below, so the staged row is checked again
						// on each later sync.
						continue;
					}

					ShipmentWorkflow.Create(new ShipmentModel()
					{
						Active = true,
						CreatedDate = created,
						CarrierName = "UPS",
						Reference1 = record.PackageReference1,
						Reference2 = record.PackageReference2,
						Reference3 = string.Empty,
						TrackingNumber = record.PackageTrackingNumber,
						StatusName = string.Empty,
						ShipMethod = String.Empty,
						ShipDate = created,
						LastLocation = string.Empty,
						EstimatedDeliveryDate = null,
						DestinationContact = new ContactModel()
						{
							Address = new AddressModel()
							{
								City = record.ShipToCityorTown,
								RegionCustomKey = record.ShipToStateProvinceCounty,
								PostalCode = record.ShipToPostalCode
							}
						},
						OriginContact = new ContactModel()
						{
							Address = new AddressModel()
							{
								City = record.ShipFromCityorTown,
								RegionCustomKey = record.ShipFromStateProvinceCounty,
								PostalCode = record.ShipFromPostalCode
							}
						},
						NegotiatedRate = record.PackagePackageNegotiatedRatesCharge,
						PublishedRate = string.IsNullOrEmpty(record.PackagePackagePublishedCharge) ? (decimal?)null : decimal.Parse(record.PackagePackagePublishedCharge),
						CompanyName = record.ShipFromCompanyorName,
						VarianceLevel = 1
					});

					// Deleting only after Create succeeds means a failed create or rate parse
					// leaves the row for a later retry.
					DeleteUPSEndOfDayShipment(record.PackageTrackingNumber);
				}
				catch(Exception ex)
				{
					Debug.WriteLine("Issue processing item from UPS End Of Day: " + record.PackageTrackingNumber);
					Debug.WriteLine(ex);
				}
			}
		}

		public void DeleteUPSEndOfDayShipment(string trackingCode)
		{
			// Removes only the first matching row; any duplicates with the same tracking number
			// remain.
			var record = EntityContext.UPSEndOfDays.FirstOrDefault(s => s.PackageTrackingNumber == trackingCode);
			if(record == null) { return; }

			EntityContext.UPSEndOfDays.Remove(record);
			// Saves at once, so each deletion is committed per record.
			SavePrimaryUnitOfWork(false);
		}

		#endregion

	}
}
