/*
 * Keeps a vendor's manufacturer links in step with the VendorManufacturer entries on a vendor
 * model. It overrides base members to read both lists, match a model to a link by manufacturer ID,
 * validate, deactivate and build new links. A link naming its manufacturer only by name goes
 * through GetOrAddManufacturerID. That method looks the manufacturer up in EntityContext and, if
 * it is absent, inserts it through AlternateContext and saves at once.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.Contracts;
using System.Linq;
using MileTro.DataModel;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using MileTro.Interfaces.Workflow;
using DataObjects = MileTro.DataModel;
using static MileTro.Searching.BaseSearchExtensions;

namespace MileTro.Workflow
{
	/// <summary>
	/// Hardcoded and concrete workflow interfaces for associating a vendor and manufacturers
	/// </summary>
	public class AssociateVendorManufacturersWorkflow
		: AssociateObjectsWorkflowBase<IVendorModel, IVendor, IVendorManufacturerModel, IVendorManufacturer, DataObjects.VendorManufacturer>
			, IAssociateVendorManufacturersWorkflow
	{
		#region Constructors

		/// <summary>
		/// Standard Constructor
		/// </summary>
		/// <param name="context"></param>
		/// <param name="altContext"></param>
		public AssociateVendorManufacturersWorkflow(IMileTroEntities context, IMileTroEntities altContext)
			: base(context, altContext)
		{ }

		#endregion

		#region Private Methods

		/// <summary>
		/// Reads via EntityContext but inserts via AlternateContext, saving each time, then loops
		/// to read again. The loop ends early only once the lookup sees the row. Trace: no match,
		/// insert, retryCount 1; no match, insert, 2; no match, insert, 3, then it returns 1, so at
		/// most three inserts happen.
		/// </summary>
		int GetOrAddManufacturerID(string name, string key, DateTime timestamp)
		{
			Contract.Requires<ArgumentNullException>(!string.IsNullOrWhiteSpace(name), "Vendor Name is required");
			Contract.Ensures(Contract.Result<int>() > 0, "Return Value will be greater than 0");

			var retryCount = 0;
			while (true)
			{
				var vendor = EntityContext.Manufacturers.FilterByCustomKey(key).FilterByName(name).FirstOrDefault();
				if (vendor != null)
					return vendor.ID;

				var thisEntity = RegistryLoader.ContainerInstance.GetInstance<MileTro.Interfaces.DataModel.IManufacturer>();
				thisEntity.Active = true;
				thisEntity.CreatedDate = timestamp;
				thisEntity.CustomKey = key;
				thisEntity.Name = name;
				// The container instance is cast to the concrete Manufacturer, so an IManufacturer
				// registration of another type throws InvalidCastException here.
				AlternateContext.Manufacturers.Add((DataObjects.Manufacturer) thisEntity); //may cause exceptions.
				AlternateContext.SaveChanges();
				retryCount++;
				if (retryCount >= 3) //lets not keep trying over and over for bad data or errors.
					return 1; //Catch all ID so we dont wind up with FRED everywhere...
			}
		}

		#endregion

		#region AssociateObjectsWorkflowBase<Vendor, IVendor, VendorManufacturerModel, IVendorManufacturer, VendorManufacturer> Implementation

		/// <summary>
		/// Returns the vendor's own collection rather than a copy, so changes made through it act
		/// on the vendor entity.
		/// </summary>
		protected override ICollection<DataObjects.VendorManufacturer> GetObjectsCollection(IVendor entity) => entity.VendorManufacturers;

		protected override List<IVendorManufacturerModel> GetModelObjectsList(IVendorModel model) => model.VendorManufacturers;

		/// <summary>
		/// A null link is ignored. Otherwise it is cast to the concrete VendorManufacturer that the
		/// navigation collection holds.
		/// </summary>
		protected override void AddObjectToObjectsList(IVendor entity, IVendorManufacturer newObject)
		{
			if (newObject == null)
				return;
			entity.VendorManufacturers.Add((DataObjects.VendorManufacturer) newObject);
		}

		/// <summary>
		/// An empty HashSet keeps a later Add on this collection from hitting a null reference.
		/// </summary>
		protected override void InitializeObjectListIfNull(IVendor entity)
		{
			if(entity.VendorManufacturers == null)
				entity.VendorManufacturers = new HashSet<DataObjects.VendorManufacturer>();
		}

		/// <summary>
		/// Uses the nested Manufacturer's ID when Manufacturer is set, otherwise ManufacturerID.
		/// For example, Manufacturer null with ManufacturerID 7 matches a link whose ManufacturerID
		/// is 7.
		/// </summary>
		protected override bool MatchObjectModelWithObjectEntity(IVendorManufacturerModel model, IVendorManufacturer entity) 
			=> entity.ManufacturerID == (model.Manufacturer?.ID ?? model.ManufacturerID);

		/// <summary>
		/// Passes with a resolved ID above zero or a non-blank key. A model carrying only
		/// ManufacturerName fails here even though ModelToNewObject can resolve by name.
		/// </summary>
		protected override bool ValidateObjectModelIsGoodForDatabase(IVendorManufacturerModel model)
		{
			var hasValidManufacturerID = (model.Manufacturer?.ID ?? model.ManufacturerID) > 0;
			var hasValidManufacturerName = !string.IsNullOrWhiteSpace(model.Manufacturer?.CustomKey ?? model.ManufacturerKey);
			return hasValidManufacturerID || hasValidManufacturerName;
		}

		/// <summary>
		/// Soft delete: the link row stays, marked inactive with the update time.
		/// </summary>
		protected override void DeactivateObject(IVendorManufacturer entity, DateTime timestamp)
		{
			entity.UpdatedDate = timestamp;
			entity.Active = false;
		}

		protected override IVendorManufacturer ModelToNewObject(IVendorManufacturerModel model, DateTime timestamp)
		{
			Contract.Requires<ArgumentNullException>(model != null, "Model is Required");
			Contract.Requires<InvalidOperationException>((model.Manufacturer?.ID ?? model.ManufacturerID) > 0 || !string.IsNullOrWhiteSpace(model.ManufacturerName) || !string.IsNullOrWhiteSpace(model.Manufacturer?.CustomKey ?? model.ManufacturerKey), "Must pass the Manufacturer ID, Name or Key to match against");
			Contract.Ensures(Contract.Result<IVendorManufacturer>() != null, "Return Value will not be null");

			// Resolution order is ID, then name, then key. A positive ID is used as given.
			// Otherwise a non-blank name goes to GetOrAddManufacturerID, which may create the
			// manufacturer with manKey as its key. Otherwise the key must match an existing
			// manufacturer, or InvalidOperationException is thrown.
			var modelManID = model.Manufacturer?.ID ?? model.ManufacturerID;
			var manKey = model.Manufacturer?.CustomKey ?? model.ManufacturerKey;
			var manID = modelManID > 0
				? modelManID
				: !string.IsNullOrWhiteSpace(model.ManufacturerName) ? GetOrAddManufacturerID(model.ManufacturerName, manKey, timestamp)
				: EntityContext.Manufacturers.FilterByCustomKey(manKey, true).Select(m => (int?)m.ID).FirstOrDefault()
					?? throw new InvalidOperationException("Could not find the manufacturer with key " + manKey);

			// Only CustomKey, Active, CreatedDate and ManufacturerID are set; no VendorID is
			// assigned here.
			var newEntity = RegistryLoader.ContainerInstance.GetInstance<IVendorManufacturer>();
			newEntity.CustomKey = model.CustomKey;
			newEntity.Active = true;
			newEntity.CreatedDate = timestamp;
			newEntity.ManufacturerID = manID;
			return newEntity;
		}

		#endregion
	}
}
