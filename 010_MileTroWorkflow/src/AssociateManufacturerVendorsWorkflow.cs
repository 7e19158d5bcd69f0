/*
 * Supplies the manufacturer-to-vendor specifics for AssociateObjectsWorkflowBase, following the
 * same pattern as the product links: collection access, matching on the vendor and manufacturer
 * pair, validation, deactivation and building new link entities. When the model names a vendor
 * that is not found, the vendor is created through AlternateContext, saved at once and then looked
 * up again through EntityContext. A vendor given only by key must already exist, or the build
 * throws. The vendor ID is resolved in priority order: ID first, then name, then key.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.Contracts;
using System.Linq;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using MileTro.Interfaces.Workflow;
using MileTro.Searching;

namespace MileTro.Workflow
{
	public class AssociateManufacturerVendorsWorkflow : AssociateObjectsWorkflowBase<IManufacturerModel, IManufacturer, IVendorManufacturerModel, IVendorManufacturer, DataModel.VendorManufacturer>, IAssociateManufacturerVendorsWorkflow
	{
		public AssociateManufacturerVendorsWorkflow(IMileTroEntities context, IMileTroEntities altContext) : base(context, altContext) { }

		/// <summary>
		/// Each pass looks the vendor up by key and name in EntityContext and returns its ID if
		/// found. Otherwise it adds and saves a new vendor through AlternateContext, and the next
		/// pass searches for it again. There are at most three passes. The name is required, but
		/// the key may be blank.
		/// </summary>
		private int GetOrAddVendorID(string name, string key, DateTime timestamp)
		{
			Contract.Requires<ArgumentNullException>(!string.IsNullOrWhiteSpace(name), "Vendor Name is required");
			Contract.Ensures(Contract.Result<int>() > 0, "Return Value will be greater than 0");

			var tries = 0;
			while (tries < 3)
			{
				var vendor = EntityContext.Vendors.FilterByCustomKey(key).FilterByName(name).FirstOrDefault();
				if (vendor != null)
				{
					return vendor.ID;
				}

				var newVendor = RegistryLoader.ContainerInstance.GetInstance<IVendor>();
				newVendor.Active = true;
				newVendor.CreatedDate = timestamp;
				newVendor.CustomKey = key;
				newVendor.Name = name;
				// The new vendor is committed by AlternateContext's own SaveChanges, separately
				// from whatever EntityContext has pending.
				AlternateContext.Vendors.Add((DataModel.Vendor)newVendor);
				AlternateContext.SaveChanges();
				tries++;
			}

			return 1; 
		}

		protected override System.Collections.Generic.ICollection<DataModel.VendorManufacturer> GetObjectsCollection(IManufacturer entity) { return entity.VendorManufacturers; }

		protected override List<IVendorManufacturerModel> GetModelObjectsList(IManufacturerModel model) { return model.VendorManufacturers; }
		protected override void AddObjectToObjectsList(IManufacturer entity, IVendorManufacturer newObject) { if (newObject == null) { return; } entity.VendorManufacturers.Add((DataModel.VendorManufacturer)newObject); }
		protected override void InitializeObjectListIfNull(IManufacturer entity) { if (entity.VendorManufacturers != null) return; entity.VendorManufacturers = new HashSet<DataModel.VendorManufacturer>(); }
		/// <summary>
		/// Links are matched only on the manufacturer and vendor IDs.
		/// </summary>
		protected override bool MatchObjectModelWithObjectEntity(IVendorManufacturerModel model, IVendorManufacturer entity) { return entity.ManufacturerID == model.ManufacturerID && entity.VendorID == model.VendorID; }
		/// <summary>
		/// A vendor name alone does not make the model valid here, even though ModelToNewObject can
		/// resolve, or create, a vendor from a name.
		/// </summary>
		protected override bool ValidateObjectModelIsGoodForDatabase(IVendorManufacturerModel model) { return (model.Vendor?.ID ?? model.VendorID) > 0 || !string.IsNullOrWhiteSpace(model.Vendor?.CustomKey ?? model.VendorKey); }
		protected override void DeactivateObject(IVendorManufacturer entity, DateTime timestamp) { entity.UpdatedDate = timestamp; entity.Active = false; }
		protected override IVendorManufacturer ModelToNewObject(IVendorManufacturerModel model, DateTime timestamp)
		{
			Contract.Requires<ArgumentNullException>(model != null, "Model is Required");
			Contract.Requires<InvalidOperationException>(((model.Vendor?.ID ?? model.VendorID) > 0) || !string.IsNullOrWhiteSpace(model.VendorName) || !string.IsNullOrWhiteSpace(model.Vendor?.CustomKey ?? model.VendorKey), "Must pass the vendor ID, Name or Key to match against");
			Contract.Ensures(Contract.Result<IVendorManufacturer>() != null, "Return Value will not be null");
			var modelVendorID = model.Vendor?.ID ?? model.VendorID;
			var vendorKey = model.Vendor?.CustomKey ?? model.VendorKey;
			// Resolution follows the first case that applies. With VendorID 5, the result is 5.
			// With ID 0 and VendorName "Acme", GetOrAddVendorID is used, which may insert the
			// vendor. With ID 0, a blank name and key "K9", an existing vendor with that key is
			// required; if none exists, an InvalidOperationException naming "K9" is thrown.
			var vendorID = modelVendorID > 0 ? modelVendorID
				: !string.IsNullOrWhiteSpace(model.VendorName) ? GetOrAddVendorID(model.VendorName, vendorKey, timestamp)
				: EntityContext.Vendors.FilterByCustomKey(vendorKey, true).Select(v => (int?)v.ID).FirstOrDefault()
					?? throw new InvalidOperationException("Could not find the vendor with key " + vendorKey);

			var rtn = RegistryLoader.ContainerInstance.GetInstance<IVendorManufacturer>();
			rtn.CustomKey = model.CustomKey;
			rtn.Active = true;
			rtn.CreatedDate = timestamp;
			rtn.VendorID = vendorID;

			return rtn;
		}
	}
}
