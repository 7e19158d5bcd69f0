/*
 * Kits: a product of the type "Kit" is made of the products it is associated with (its active
 * product associations), Quantity of each per kit (1 when unset). The bill of materials walks these
 * links down (components), up (the kits a product goes into) or both. The inventory moves work on
 * the product inventory location sections: assembling takes the components' stock and adds kits,
 * breaking apart turns kits into broken kits and gives their components back, and reassembling turns
 * broken kits back into kits, taking the components again. A move that any stock can't cover
 * changes nothing and gives false.
 */
namespace MileTro.Workflow
{
	using System;
	using System.Collections.Generic;
	using System.Data.Entity;
	using System.Linq;
	using DataModel;
	using Interfaces.DataModel;
	using Interfaces.Models;
	using Interfaces.Workflow;
	using Mapper;

	public class ProductKitWorkflow : WorkflowBase, IProductKitWorkflow
	{
		public ProductKitWorkflow() { }
		public ProductKitWorkflow(IMileTroEntities context) : base(context) { }
		public ProductKitWorkflow(IMileTroEntities context, IMileTroEntities altContext) : base(context, altContext) { }

		#region Bill of materials

		public IEnumerable<IProductModel> KitComponentBOMFull(int id) => BOMFull(GetProduct(id));
		public IEnumerable<IProductModel> KitComponentBOMFull(string key) => BOMFull(GetProduct(key));
		public IEnumerable<IProductModel> KitComponentBOMUp(int id) => BOMUp(GetProduct(id), new HashSet<int>());
		public IEnumerable<IProductModel> KitComponentBOMUp(string key) => BOMUp(GetProduct(key), new HashSet<int>());
		public IEnumerable<IProductModel> KitComponentBOMDown(int id) => BOMDown(GetProduct(id), new HashSet<int>());
		public IEnumerable<IProductModel> KitComponentBOMDown(string key) => BOMDown(GetProduct(key), new HashSet<int>());

		private List<IProductModel> BOMFull(Product product)
		{
			if (product == null) return new List<IProductModel>();
			var result = BOMUp(product, new HashSet<int>());
			result.Add(BaseModelMapper.MapWithKitQuantitySumOld(product));
			result.AddRange(BOMDown(product, new HashSet<int>()));
			return result;
		}

		/// <summary>The components of the kit and of its sub-kits; each tells its kit's key and how many one kit holds.</summary>
		private List<IProductModel> BOMDown(Product kit, HashSet<int> seen)
		{
			var result = new List<IProductModel>();
			if (kit == null || !seen.Add(kit.ID)) return result;
			foreach (var link in Components(kit))
			{
				var model = BaseModelMapper.MapWithKitQuantitySumOld(link.AssociatedProduct);
				model.KitParentKeyForQuantity = kit.CustomKey;
				model.KitQuantityOfParent = link.Quantity ?? 1m;
				result.Add(model);
				result.AddRange(BOMDown(link.AssociatedProduct, seen));
			}
			return result;
		}

		/// <summary>The kits the product goes into, and the kits those go into.</summary>
		private List<IProductModel> BOMUp(Product component, HashSet<int> seen)
		{
			var result = new List<IProductModel>();
			if (component == null || !seen.Add(component.ID)) return result;
			var kits = EntityContext.ProductAssociations
				.Where(a => a.Active && a.AssociatedProductID == component.ID && a.PrimaryProduct.Active && a.PrimaryProduct.Type.Name == "Kit")
				.Select(a => a.PrimaryProduct).Distinct().ToList();
			foreach (var kit in kits)
			{
				result.AddRange(BOMUp(kit, seen));
				result.Add(BaseModelMapper.MapWithKitQuantitySumOld(kit));
			}
			return result;
		}

		#endregion

		#region Kit inventory

		public bool AssembleKitInventory(int id, decimal? quantity, int? locationSectionID) => Assemble(GetProduct(id), quantity ?? 1m, locationSectionID, false);
		public bool AssembleKitInventory(string key, decimal? quantity, int? locationSectionID) => Assemble(GetProduct(key), quantity ?? 1m, locationSectionID, false);
		public bool BreakKitInventoryApart(int id, decimal? quantity, int? locationSectionID) => BreakApart(GetProduct(id), quantity ?? 1m, locationSectionID);
		public bool BreakKitInventoryApart(string key, decimal? quantity, int? locationSectionID) => BreakApart(GetProduct(key), quantity ?? 1m, locationSectionID);
		public bool ReassembleBrokenKitInventory(int id, decimal? quantity, int? locationSectionID) => Assemble(GetProduct(id), quantity ?? 1m, locationSectionID, true);
		public bool ReassembleBrokenKitInventory(string key, decimal? quantity, int? locationSectionID) => Assemble(GetProduct(key), quantity ?? 1m, locationSectionID, true);

		private bool Assemble(Product kit, decimal quantity, int? sectionID, bool fromBroken)
		{
			var components = Components(kit);
			if (quantity <= 0 || !components.Any()) return false;
			var taken = components.Select(c => new { Stock = Stock(c.AssociatedProduct, sectionID, false), Need = (c.Quantity ?? 1m) * quantity }).ToList();
			if (taken.Any(t => t.Stock == null || (t.Stock.Quantity ?? 0m) < t.Need)) return false;
			var kitStock = Stock(kit, sectionID ?? Stock(kit, null, false)?.InventoryLocationSectionID ?? taken[0].Stock.InventoryLocationSectionID, true);
			if (fromBroken && (kitStock.QuantityBroken ?? 0m) < quantity) return false;
			var timestamp = DateExtensions.GenDateTime;
			foreach (var t in taken) Change(t.Stock, -t.Need, 0m, timestamp);
			Change(kitStock, quantity, fromBroken ? -quantity : 0m, timestamp);
			return SavePrimaryUnitOfWork(true);
		}

		private bool BreakApart(Product kit, decimal quantity, int? sectionID)
		{
			var components = Components(kit);
			var kitStock = Stock(kit, sectionID, false);
			if (quantity <= 0 || !components.Any() || kitStock == null || (kitStock.Quantity ?? 0m) < quantity) return false;
			var timestamp = DateExtensions.GenDateTime;
			Change(kitStock, -quantity, quantity, timestamp);
			foreach (var c in components)
			{
				Change(Stock(c.AssociatedProduct, kitStock.InventoryLocationSectionID, true), (c.Quantity ?? 1m) * quantity, 0m, timestamp);
			}
			return SavePrimaryUnitOfWork(true);
		}

		private static void Change(ProductInventoryLocationSection stock, decimal quantity, decimal broken, DateTime timestamp)
		{
			stock.Quantity = (stock.Quantity ?? 0m) + quantity;
			stock.QuantityBroken = (stock.QuantityBroken ?? 0m) + broken;
			stock.UpdatedDate = timestamp;
		}

		/// <summary>The product's stock in the section (its first active section when none is given), added when asked to.</summary>
		private ProductInventoryLocationSection Stock(Product product, int? sectionID, bool add)
		{
			var stock = product.ProductInventoryLocationSections
				.Where(s => s.Active && (sectionID == null || s.InventoryLocationSectionID == sectionID))
				.OrderBy(s => s.ID).FirstOrDefault();
			if (stock != null || !add || sectionID == null) return stock;
			stock = new ProductInventoryLocationSection { ProductID = product.ID, InventoryLocationSectionID = sectionID.Value, Quantity = 0m, QuantityBroken = 0m, Active = true, CreatedDate = DateExtensions.GenDateTime };
			EntityContext.ProductInventoryLocationSections.Add(stock);
			product.ProductInventoryLocationSections.Add(stock);
			return stock;
		}

		#endregion

		private Product GetProduct(int id) => Products().FirstOrDefault(p => p.ID == id);

		private Product GetProduct(string key) => string.IsNullOrWhiteSpace(key) ? null : Products().FirstOrDefault(p => p.CustomKey == key);

		private IQueryable<Product> Products() => EntityContext.Products
			.Include(p => p.Type)
			.Include(p => p.ProductInventoryLocationSections)
			.Where(p => p.Active);

		/// <summary>The active component links of a kit (none for a product that is not a kit).</summary>
		private List<ProductAssociation> Components(Product kit) => kit?.Type?.Name != "Kit"
			? new List<ProductAssociation>()
			: EntityContext.ProductAssociations
				.Include(a => a.AssociatedProduct.Type)
				.Include(a => a.AssociatedProduct.ProductInventoryLocationSections)
				.Where(a => a.Active && a.PrimaryProductID == kit.ID && a.AssociatedProduct.Active)
				.OrderBy(a => a.SortOrder).ThenBy(a => a.ID)
				.ToList();
	}
}
