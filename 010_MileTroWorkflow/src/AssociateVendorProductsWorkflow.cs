/*
 * Keeps a vendor's product links in step with the VendorProduct entries on a vendor model, using
 * base overrides like the manufacturer association's. Unlike that workflow, it never creates the
 * linked record: a product not found through EntityContext makes ModelToNewObject throw. Matching
 * compares every inventory and pricing value, so a link with any differing value is not treated as
 * the same link.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.Contracts;
using System.Linq;
using MileTro.DataModel;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using MileTro.Interfaces.Providers;
using MileTro.Interfaces.Workflow;
using LinqKit;
using DataObjects = MileTro.DataModel;
using static MileTro.Searching.BaseSearchExtensions;

namespace MileTro.Workflow
{
	/// <summary>
	/// Hardcoded and concrete workflow interfaces for associating a vendor and products
	/// </summary>
	public class AssociateVendorProductsWorkflow
		: AssociateObjectsWorkflowBase<IVendorModel, IVendor, IVendorProductModel, IVendorProduct, DataObjects.VendorProduct>
			, IAssociateVendorProductsWorkflow
	{
		#region Constructors

		/// <summary>
		/// Standard Constructor
		/// </summary>
		/// <param name="context"></param>
		/// <param name="altContext"></param>
		public AssociateVendorProductsWorkflow(IMileTroEntities context, IMileTroEntities altContext)
			: base(context, altContext)
		{ }

		#endregion

		#region Privates

		/// <summary>
		/// Returns null when no product passes both filters. SingleOrDefault throws
		/// InvalidOperationException when more than one does.
		/// </summary>
		private int? TryGetProductID(string name, string key)
		{
			Contract.Requires<ArgumentNullException>(!string.IsNullOrWhiteSpace(name) || !string.IsNullOrWhiteSpace(key), "Product Name or Key is required");

			var product = EntityContext.Products.FilterByCustomKey(key, true).FilterByName(name).SingleOrDefault();
			return product?.ID;
		}

		#endregion

		#region AssociateObjectsWorkflowBase<Vendor, IVendor, VendorProductModel, IVendorProduct, VendorProduct> Implementation

		/// <summary>
		/// Returns the vendor's own collection, not a copy, so changes through it act on the
		/// entity.
		/// </summary>
		protected override ICollection<DataObjects.VendorProduct> GetObjectsCollection(IVendor entity) => entity.VendorProducts;

		protected override List<IVendorProductModel> GetModelObjectsList(IVendorModel model) => model.VendorProducts;

		/// <summary>
		/// A null link is ignored. Otherwise it is cast to the concrete VendorProduct the
		/// navigation collection holds.
		/// </summary>
		protected override void AddObjectToObjectsList(IVendor entity, IVendorProduct newObject)
		{
			if (newObject == null)
				return;
			entity.VendorProducts.Add((DataObjects.VendorProduct) newObject);
		}

		/// <summary>
		/// An empty HashSet keeps a later Add from hitting a null reference.
		/// </summary>
		protected override void InitializeObjectListIfNull(IVendor entity)
		{
			if (entity.VendorProducts == null)
				entity.VendorProducts = new HashSet<DataObjects.VendorProduct>();
		}

		/// <summary>
		/// All nine fields must be equal, so a link differing only in InventoryCount, 10 against
		/// 12, does not match. ProductID and VendorID are read from the model directly, not from
		/// model.Product. CustomKey and Active are not compared.
		/// </summary>
		protected override bool MatchObjectModelWithObjectEntity(IVendorProductModel model, IVendorProduct entity) 
			=>	entity.ActualCost == model.ActualCost
				&& entity.Bin == model.Bin
				&& entity.CostMultiplier == model.CostMultiplier
				&& entity.InventoryCount == model.InventoryCount
				&& entity.ListedPrice == model.ListedPrice
				&& entity.MaximumInventory == model.MaximumInventory
				&& entity.MinimumInventory == model.MinimumInventory
				&& entity.ProductID == model.ProductID
				&& entity.VendorID == model.VendorID;

		/// <summary>
		/// Passes with a resolved ID above zero or a non-blank key. A ProductName alone fails here
		/// even though ModelToNewObject can look a product up by name.
		/// </summary>
		protected override bool ValidateObjectModelIsGoodForDatabase(IVendorProductModel model)
		{
			var hasValidProductID = (model.Product?.ID ?? model.ProductID) > 0;
			var hasValidProductName = !string.IsNullOrWhiteSpace(model.Product?.CustomKey ?? model.ProductKey);
			return hasValidProductID || hasValidProductName;
		}

		/// <summary>
		/// Soft delete: the row remains, marked inactive with the update time.
		/// </summary>
		protected override void DeactivateObject(IVendorProduct entity, DateTime timestamp)
		{
			entity.UpdatedDate = timestamp;
			entity.Active = false;
		}

		protected override IVendorProduct ModelToNewObject(IVendorProductModel model, DateTime timestamp)
		{
			Contract.Requires<ArgumentNullException>(model != null, "Model is Required");
			Contract.Requires<InvalidOperationException>((model.Product?.ID ?? model.ProductID) > 0 || !string.IsNullOrWhiteSpace(model.ProductName) || !string.IsNullOrWhiteSpace(model.Product?.CustomKey ?? model.ProductKey), "Must pass either the product ID, Name or Key to match against");
			Contract.Ensures(Contract.Result<IVendorProduct>() != null, "Return Value will not be null");

			// productID is an int? because the lookup branch can yield null. With Product null,
			// ProductID 0 and ProductName set, the name and key go to TryGetProductID.
			var productID = (model.Product?.ID ?? model.ProductID) > 0
				? model.Product?.ID ?? model.ProductID
				: TryGetProductID(model.ProductName, model.Product?.CustomKey ?? model.ProductKey);

			// A failed lookup and a non-positive ID both end here, so no product row is ever added
			// by this workflow.
			if (productID == null || productID <= 0)
			{
				throw new ArgumentException("Could not locate the associated product. Product Records cannot be added via this association process.");
			}
			// Copies the inventory and pricing values that MatchObjectModelWithObjectEntity
			// compares. VendorID is left unset here.
			var newEntity = RegistryLoader.ContainerInstance.GetInstance<IVendorProduct>();
			newEntity.CustomKey = model.CustomKey;
			newEntity.Active = true;
			newEntity.CreatedDate = timestamp;
			newEntity.ProductID = productID.Value;
			newEntity.MinimumInventory = model.MinimumInventory;
			newEntity.MaximumInventory = model.MaximumInventory;
			newEntity.CostMultiplier = model.CostMultiplier;
			newEntity.InventoryCount = model.InventoryCount;
			newEntity.ActualCost = model.ActualCost;
			newEntity.ListedPrice = model.ListedPrice;
			newEntity.Bin = model.Bin;
			return newEntity;
		}

		#endregion
	}
}
