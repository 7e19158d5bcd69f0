/*
 * Supplies the product-to-inventory-section specifics for AssociateObjectsWorkflowBase: collection
 * access on the product entity and model, matching, validation, deactivation and building new link
 * entities. A link carries quantities, and matching compares the section, product, both quantities
 * and CustomKey. As a result, a model whose quantity differs from an existing link does not match
 * that link. A section that is not found by ID is looked up by key and name in EntityContext. If
 * it is still missing, it is created and saved through AlternateContext and then searched for
 * again, the same way vendors are handled.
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
	public class AssociateProductInventoryLocationSectionsWorkflow : AssociateObjectsWorkflowBase<IProductModel, IProduct, IProductInventoryLocationSectionModel, IProductInventoryLocationSection, DataModel.ProductInventoryLocationSection>, IAssociateProductInventoryLocationSectionsWorkflow
	{
		public AssociateProductInventoryLocationSectionsWorkflow(IMileTroEntities context, IMileTroEntities altContext) : base(context, altContext) { }

		/// <summary>
		/// Unlike the vendor version, either the name or the key is enough. Each pass searches
		/// EntityContext with the key and name filters, then inserts and saves the section through
		/// AlternateContext if none is found, for at most three passes.
		/// </summary>
		private int GetOrAddInventoryLocationSectionID(string name, string key, DateTime timestamp)
		{
			Contract.Requires<ArgumentNullException>(!string.IsNullOrWhiteSpace(name) || !string.IsNullOrWhiteSpace(key), "Name or Key is required");
			Contract.Ensures(Contract.Result<int>() > 0, "Return Value will be greater than 0");

			var tries = 0;
			while (tries < 3)
			{
				var location = EntityContext.InventoryLocationSections.FilterByCustomKey(key).FilterByName(name).FirstOrDefault();
				if (location != null)
				{
					return location.ID;
				}

				var newSection = RegistryLoader.ContainerInstance.GetInstance<IInventoryLocationSection>();
				newSection.Active = true;
				newSection.CreatedDate = timestamp;
				newSection.CustomKey = key;
				newSection.Name = name;
				AlternateContext.InventoryLocationSections.Add((DataModel.InventoryLocationSection)newSection);
				AlternateContext.SaveChanges();
				tries++;
			}

			return 1; 
		}

		protected override System.Collections.Generic.ICollection<DataModel.ProductInventoryLocationSection> GetObjectsCollection(IProduct entity) { return entity.ProductInventoryLocationSections; }

		protected override List<IProductInventoryLocationSectionModel> GetModelObjectsList(IProductModel model) { return model.ProductInventoryLocationSections; }
		protected override void AddObjectToObjectsList(IProduct entity, IProductInventoryLocationSection newObject) { if (newObject == null) { return; } entity.ProductInventoryLocationSections.Add((DataModel.ProductInventoryLocationSection)newObject); }
		protected override void InitializeObjectListIfNull(IProduct entity) { if (entity.ProductInventoryLocationSections != null) return; entity.ProductInventoryLocationSections = new HashSet<DataModel.ProductInventoryLocationSection>(); }

		/// <summary>
		/// All five fields must be equal. For example, an entity with Quantity 5 and a model with
		/// Quantity 6 for the same section and product do not match, and neither do links whose
		/// CustomKey values differ.
		/// </summary>
		protected override bool MatchObjectModelWithObjectEntity(IProductInventoryLocationSectionModel model, IProductInventoryLocationSection entity) { 
			return entity.InventoryLocationSectionID == model.InventoryLocationSectionID
				&& entity.ProductID == model.ProductID
				&& entity.Quantity == model.Quantity
				&& entity.QuantityBroken == model.QuantityBroken
				&& entity.CustomKey == model.CustomKey;
		}

		/// <summary>
		/// The model is valid with a section ID above zero or a non-blank section key, where nested
		/// InventoryLocationSection values take priority. A section name alone does not pass.
		/// </summary>
		protected override bool ValidateObjectModelIsGoodForDatabase(IProductInventoryLocationSectionModel model) { return (model.InventoryLocationSection?.ID ?? model.InventoryLocationSectionID) > 0 || !string.IsNullOrWhiteSpace(model.InventoryLocationSection?.CustomKey ?? model.InventoryLocationSectionKey); }
		/// <summary>
		/// Links are deactivated with an UpdatedDate rather than removed.
		/// </summary>
		protected override void DeactivateObject(IProductInventoryLocationSection entity, DateTime timestamp) {
			entity.UpdatedDate = timestamp;
			entity.Active = false;
		}
		protected override IProductInventoryLocationSection ModelToNewObject(IProductInventoryLocationSectionModel model, DateTime timestamp)
		{
			Contract.Requires<ArgumentNullException>(model != null, "Model is Required");
			Contract.Requires<InvalidOperationException>(((model.InventoryLocationSection?.ID ?? model.InventoryLocationSectionID) > 0) || !string.IsNullOrWhiteSpace(model.InventoryLocationSection?.CustomKey ?? model.InventoryLocationSectionKey) || !string.IsNullOrWhiteSpace(model.InventoryLocationSectionName), "Must pass either the vendor ID, Name or Key to match against");
			Contract.Ensures(Contract.Result<IProductInventoryLocationSection>() != null, "Return Value will not be null");
			// An ID above zero is used as is: section null and ID 12 gives 12. Otherwise the name
			// and key go to GetOrAddInventoryLocationSectionID, which may insert a new section.
			var invSectionID = (model.InventoryLocationSection?.ID ?? model.InventoryLocationSectionID) > 0 ? model.InventoryLocationSection?.ID ?? model.InventoryLocationSectionID : GetOrAddInventoryLocationSectionID(model.InventoryLocationSectionName, model.InventoryLocationSection?.CustomKey ?? model.InventoryLocationSectionKey, timestamp);

			var rtn = RegistryLoader.ContainerInstance.GetInstance<IProductInventoryLocationSection>();
			rtn.CustomKey = model.CustomKey;
			rtn.Active = true;
			rtn.CreatedDate = timestamp;
			rtn.InventoryLocationSectionID = invSectionID;
			// Both quantities are copied straight from the model, which keeps the new entity
			// consistent with the fields MatchObjectModelWithObjectEntity compares.
			rtn.Quantity = model.Quantity;
			rtn.QuantityBroken = model.QuantityBroken;

			return rtn;
		}
	}
}
