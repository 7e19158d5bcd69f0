using System;
using System.Collections.Generic;
using System.Diagnostics.Contracts;
using System.Linq;
using MileTro.DataModel;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using MileTro.Interfaces.Workflow;
using MileTro.Core;
using MileTro.Searching;

namespace MileTro.Workflow
{
	/// <summary>
	/// Handles mapping the VendoreProduct to and from the Database Entity
	/// It can also be used to create a new VendoreProduct if none exists; hence the bulk of the mapping.
	/// </summary>
    public class AssociateProductVendorsWorkflow : AssociateObjectsWorkflowBase<IProductModel, IProduct, IVendorProductModel, IVendorProduct, VendorProduct>, IAssociateProductVendorsWorkflow
	{
		/// <summary>
		/// Constructor to initialize the workflow with the entity context.
		/// </summary>
		/// <param name="context"></param>
		public AssociateProductVendorsWorkflow
		(
			IMileTroEntities context,
			IMileTroEntities altContext
		)
			:base(context, altContext)
		{}

		#region Methods
		/// <summary>
		/// Helper Method that attempts to find an existing Vendor Id and does so in an retryable sequence using a fresh context each time to remove any chance of optimistic concurrency contention.
		/// </summary>
		/// <param name="name"></param>
		/// <param name="key"></param>
		/// <param name="timestamp"></param>
		/// <returns></returns>
		private int GetOrAddVendorID(string name, string key, DateTime timestamp)
		{
			#region Contracts

			Contract.Requires<ArgumentNullException>(!String.IsNullOrWhiteSpace(name), "Vendor Name is required");
			Contract.Ensures(Contract.Result<int>() > 0, "Return Value will be greater than 0");

			#endregion Contracts

			var dbErrorTryCount = 0;
			while (dbErrorTryCount < 3)
			{
				var existingVendor = EntityContext.Vendors
					.FilterByCustomKey(key)
					.FilterByName(name)
					.FirstOrDefault();

				if (existingVendor != null)
				{
					return existingVendor.ID;
				}
				else
				{
					var vendorEntity = RegistryLoader.ContainerInstance.GetInstance<IVendor>();
					vendorEntity.Active = true;
					vendorEntity.CreatedDate = timestamp;
					vendorEntity.CustomKey = key;
					vendorEntity.Name = name;
					AlternateContext.Vendors.Add((Vendor)vendorEntity);
					AlternateContext.SaveChanges();
				}

				dbErrorTryCount++;
			}
			// If we get to this point then we have an error.
			throw new InvalidOperationException("Unable to find or add the vendor");
		}
		#endregion Methods


		/// <summary>
		/// Returns the Entity's object collection
		/// </summary>
		/// <param name="entity"></param>
		/// <returns></returns>
		protected override ICollection<VendorProduct> GetObjectsCollection(IProduct entity)
		{
			return entity.VendorProducts;
		}

		/// <summary>
		/// Returns the Models's object collection
		/// </summary>
		/// <param name="model"></param>
		/// <returns></returns>
		protected override List<IVendorProductModel> GetModelObjectsList(IProductModel model)
		{
			return model.VendorProducts;
		}

		/// <summary>
		/// Adds an object entity to an entity's object collection if it doesn't already exist to prevent duplicate additions
		/// </summary>
		/// <param name="entity"></param>
		/// <param name="newObject"></param>
		protected override void AddObjectToObjectsList(IProduct entity, IVendorProduct newObject)
		{
			if (newObject == null)
			{
				return;
			}
			entity.VendorProducts.Add((VendorProduct)newObject);
		}

		/// <summary>
		/// Initializes the entity's object list if it is null
		/// </summary>
		/// <param name="entity"></param>
		protected override void InitializeObjectListIfNull(IProduct entity)
		{
			if (entity.VendorProducts == null)
			{
				entity.VendorProducts = new HashSet<VendorProduct>();
			}
		}

		/// <summary>
		/// Logic pertaining to matching a model and an entity as the same object
		/// </summary>
		/// <param name="model"></param>
		/// <param name="entity"></param>
		/// <returns></returns>
		protected override bool MatchObjectModelWithObjectEntity(IVendorProductModel model, IVendorProduct entity)
		{
			return
				(
					entity.ActualCost == model.ActualCost
					&& entity.Bin == model.Bin
					&& entity.CostMultiplier == model.CostMultiplier
					&& entity.InventoryCount == model.InventoryCount
					&& entity.ListedPrice == model.ListedPrice
					&& entity.MaximumInventory == model.MaximumInventory
					&& entity.MinimumInventory == model.MinimumInventory
					&& entity.ProductID == model.ProductID
					&& entity.VendorID == model.VendorID
				);
		}

		protected override bool ValidateObjectModelIsGoodForDatabase(IVendorProductModel model)
		{
			return (model.Vendor?.ID ?? model.VendorID) > 0 || !String.IsNullOrWhiteSpace(model.Vendor?.CustomKey ?? model.VendorKey);
		}

		protected override void DeactivateObject(IVendorProduct entity, DateTime timestamp)
		{
			entity.UpdatedDate = timestamp;
			entity.Active = false;
		}

		/// <summary>
		/// Logic to Map a Model to a New Entity
		/// </summary>
		/// <param name="model"></param>
		/// <param name="timestamp"></param>
		/// <returns></returns>
		protected override IVendorProduct ModelToNewObject(IVendorProductModel model, DateTime timestamp)
		{
			#region Contracts
			Contract.Requires<ArgumentNullException>(model != null, "Model is Required");
			Contract.Requires<InvalidOperationException>
			(
				(model.Vendor?.ID ?? model.VendorID) > 0 || !String.IsNullOrWhiteSpace(model.Vendor?.Name ?? model.VendorName) || !String.IsNullOrWhiteSpace(model.Vendor?.CustomKey ?? model.VendorKey),
				"Must pass the vendor ID, Name or Key to match against"
			);
			Contract.Ensures(Contract.Result<IVendorProduct>() != null, "Return Value will not be null");
			#endregion Contracts


			var modelVendorID = model.Vendor?.ID ?? model.VendorID;
			var vendorName = model.Vendor?.Name ?? model.VendorName;
			var vendorKey = model.Vendor?.CustomKey ?? model.VendorKey;
			var vendorId = modelVendorID > 0 ? modelVendorID
				: !String.IsNullOrWhiteSpace(vendorName) ? GetOrAddVendorID(vendorName, vendorKey, timestamp)
				: EntityContext.Vendors.FilterByCustomKey(vendorKey, true).Select(v => (int?)v.ID).FirstOrDefault()
					?? throw new InvalidOperationException("Could not find the vendor with key " + vendorKey);
			
			var vendorProductEntity = RegistryLoader.ContainerInstance.GetInstance<IVendorProduct>();
			vendorProductEntity.CustomKey = model.CustomKey;
			vendorProductEntity.Active = true;
			vendorProductEntity.CreatedDate = timestamp;
			vendorProductEntity.VendorID = vendorId;
			vendorProductEntity.MinimumInventory = model.MinimumInventory;
			vendorProductEntity.MaximumInventory = model.MaximumInventory;
			vendorProductEntity.CostMultiplier = model.CostMultiplier;
			vendorProductEntity.InventoryCount = model.InventoryCount;
			vendorProductEntity.ActualCost = model.ActualCost;
			vendorProductEntity.ListedPrice = model.ListedPrice;
			vendorProductEntity.Bin = model.Bin;

			return vendorProductEntity;
		}
	}
}
