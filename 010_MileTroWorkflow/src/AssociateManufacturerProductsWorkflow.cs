/*
 * Supplies the manufacturer-to-product specifics for AssociateObjectsWorkflowBase: where a
 * manufacturer entity and its model keep their product links, how a link model is matched to a
 * link entity, when a link model is usable, how a link is deactivated and how a new link entity is
 * built. A new link gets its product from an ID on the model or its nested Product. Failing that,
 * it looks up an existing product in EntityContext by custom key and name. Products are never
 * created here, so an unresolved product makes the build throw.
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
	public class AssociateManufacturerProductsWorkflow : AssociateObjectsWorkflowBase<IManufacturerModel, IManufacturer, IManufacturerProductModel, IManufacturerProduct, DataModel.ManufacturerProduct>, IAssociateManufacturerProductsWorkflow
	{
		public AssociateManufacturerProductsWorkflow(IMileTroEntities context, IMileTroEntities altContext) : base(context, altContext) { }

		/// <summary>
		/// Returns the ID of the first product that passes both the custom key filter and the name
		/// filter, or null when none passes. At least one of name or key must be non-blank.
		/// </summary>
		private int? TryGetProductID(string name, string key)
		{
			Contract.Requires<ArgumentNullException>(!string.IsNullOrWhiteSpace(name) || !string.IsNullOrWhiteSpace(key), "Product Name or Key is required");

			return EntityContext.Products.FilterByCustomKey(key, true).FilterByName(name).FirstOrDefault()?.ID;
		}

		protected override System.Collections.Generic.ICollection<DataModel.ManufacturerProduct> GetObjectsCollection(IManufacturer entity) { return entity.ManufacturerProducts; }

		protected override List<IManufacturerProductModel> GetModelObjectsList(IManufacturerModel model) { return model.ManufacturerProducts; }
		protected override void AddObjectToObjectsList(IManufacturer entity, IManufacturerProduct newObject) { if (newObject == null) { return; } entity.ManufacturerProducts.Add((DataModel.ManufacturerProduct)newObject); }
		protected override void InitializeObjectListIfNull(IManufacturer entity) { if (entity.ManufacturerProducts != null) return; entity.ManufacturerProducts = new HashSet<DataModel.ManufacturerProduct>(); }
		/// <summary>
		/// A link is identified only by its product and manufacturer pair, so CustomKey differences
		/// do not stop a match.
		/// </summary>
		protected override bool MatchObjectModelWithObjectEntity(IManufacturerProductModel model, IManufacturerProduct entity) { return entity.ProductID == model.ProductID && entity.ManufacturerID == model.ManufacturerID; }
		/// <summary>
		/// The nested Product takes priority over the flat fields. With Product null, ProductID 0
		/// and ProductKey "A1", the model passes on the key. A product name alone does not pass,
		/// though ModelToNewObject would accept one.
		/// </summary>
		protected override bool ValidateObjectModelIsGoodForDatabase(IManufacturerProductModel model) { return (model.Product?.ID ?? model.ProductID) > 0 || !string.IsNullOrWhiteSpace(model.Product?.CustomKey ?? model.ProductKey); }
		/// <summary>
		/// Links are marked inactive with a timestamp rather than removed from the collection.
		/// </summary>
		protected override void DeactivateObject(IManufacturerProduct entity, DateTime timestamp) { entity.UpdatedDate = timestamp; entity.Active = false; }
		protected override IManufacturerProduct ModelToNewObject(IManufacturerProductModel model, DateTime timestamp)
		{
			Contract.Requires<ArgumentNullException>(model != null, "Model is Required");
			Contract.Requires<InvalidOperationException>(((model.Product?.ID ?? model.ProductID) > 0) || !string.IsNullOrWhiteSpace(model.ProductName) || !string.IsNullOrWhiteSpace(model.Product?.CustomKey ?? model.ProductKey), "Must pass either the vendor ID or Name to match against");
			Contract.Ensures(Contract.Result<IManufacturerProduct>() != null, "Return Value will not be null");
			// An ID above zero is used directly: Product null and ProductID 7 gives 7. With an ID
			// of 0, the product is looked up by ProductName and the key instead.
			var productID = (model.Product?.ID ?? model.ProductID) > 0 ? model.Product?.ID ?? model.ProductID : TryGetProductID(model.ProductName, model.Product?.CustomKey ?? model.ProductKey);

			// This covers both a failed lookup (null) and a non-positive ID.
			if (!productID.HasValue || productID.Value <= 0)
			{
				throw new ArgumentException("Could not locate the associated product. Product Records cannot be added via this association process.");
			}

			var rtn = RegistryLoader.ContainerInstance.GetInstance<IManufacturerProduct>();
			rtn.CustomKey = model.CustomKey;
			rtn.Active = true;
			rtn.CreatedDate = timestamp;
			rtn.ProductID = productID.Value;

			return rtn;
		}
	}
}
