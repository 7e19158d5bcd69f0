using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Diagnostics.Contracts;
using System.Linq;
using MileTro.DataModel;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using MileTro.Interfaces.Providers;
using MileTro.Interfaces.Workflow;
using MileTro.Searching;
using StructureMap.Pipeline;
using Product = MileTro.DataModel.Product;
using ProductAssociation = MileTro.DataModel.ProductAssociation;
using ProductAssociationType = MileTro.DataModel.ProductAssociationType;

namespace MileTro.Workflow
{
	public class AssociateProductsWorkflow : AssociateObjectsWorkflowWithTypeBase<IProductModel, IProduct, IProductAssociationModel, IProductAssociation, ProductAssociation>, IAssociateProductsWorkflow
	{
		/// <summary>
		/// Constructor exists and initializes Inherited Dependency Injected properties
		/// </summary>
		/// <param name="context"></param>
		/// <param name="altContext"></param>
		public AssociateProductsWorkflow(IMileTroEntities context, IMileTroEntities altContext) : base(context, altContext)
		{
			var args = new ExplicitArguments(new Dictionary<string, object> { {"context", context}, {"altContext", altContext} });

			AssociateProductAssociationAttributeValues = RegistryLoader.ContainerInstance.GetInstance<IAssociateProductAssociationAttributeValues>(args);
		}

		/// <summary>
		/// Gets the associate product association attribute value list.
		/// </summary>
		/// <value>The associate product association attribute value list.</value>
		private IAssociateProductAssociationAttributeValues AssociateProductAssociationAttributeValues { get; }

		/// <summary>
		/// Get the list of objects off the master model object so we can actually get to and work with 'em.
		/// </summary>
		/// <param name="model"></param>
		/// <returns>List&lt;ProductAssociationModel&gt;.</returns>
		protected override List<IProductAssociationModel> GetModelObjectsList(IProductModel model)
		{
			return model.ProductAssociations;
		}

		/// <summary>
		/// Examines the object model to ensure it's okay for insert into database
		/// </summary>
		/// <param name="model">The model.</param>
		/// <returns>System.Boolean.</returns>
		protected override bool ValidateObjectModelIsGoodForDatabase(IProductAssociationModel model)
		{
			return (model.AssociatedProduct?.ID ?? model.AssociatedProductID) > 0 || !string.IsNullOrWhiteSpace(model.AssociatedProduct?.CustomKey ?? model.AssociatedProductKey);
		}

		/// <summary>
		/// Gets the entity collection for types.
		/// </summary>
		/// <returns>System.Object.</returns>
		public override object GetEntityCollectionForTypes()
		{
			return AlternateContext.ProductAssociationTypes;
		}

		/// <summary>
		/// Gets the object type identifier.
		/// </summary>
		/// <param name="name">The name.</param>
		/// <param name="key">The key.</param>
		/// <param name="timestamp">The timestamp.</param>
		/// <returns>System.Int32.</returns>
		public override int GetOrAddObjectTypeID(string name, string key, DateTime timestamp)
		{
			const int retries = 3;
			for (var x = 0; x < retries; x++)
			{
				var t = ((IDbSet<ProductAssociationType>)(dynamic)GetEntityCollectionForTypes()).FilterByCustomKey(key).FilterByName(name).FirstOrDefault();
				if (t != null) return t.ID;
				((dynamic)GetEntityCollectionForTypes()).Add(new ProductAssociationType { Active = true, CreatedDate = timestamp, CustomKey = key, Name = name });
				AlternateContext.SaveChanges();
			}
			const int fallback = 1;
			throw new InvalidOperationException($"Unable to get or add the product association type {name ?? key}; fallback value {fallback} is not a valid type ID");
		}

		/// <summary>
		/// Attempt to retrieve a Product ID based on an Identifying Key or a Name.
		/// </summary>
		/// <param name="name">The name of the product which may or may not be provided.</param>
		/// <param name="key">The key of the product which may or may not be provided.</param>
		/// <returns>System.Nullable&lt;System.Int32&gt;.</returns>
		private int? TryGetProductID(string name, string key)
		{
			if (string.IsNullOrWhiteSpace(name) && string.IsNullOrWhiteSpace(key)) return null;
			var p = EntityContext.Products.FilterByCustomKey(key).FilterByName(name).FirstOrDefault();
			return p?.ID;
		}

		private int? GetPrimaryProductID(IProductAssociationModel model) => model.PrimaryProductID > 0 ? model.PrimaryProductID : TryGetProductID(model.PrimaryProduct?.Name?.Trim(), (model.PrimaryProductKey ?? model.PrimaryProduct?.CustomKey)?.Trim());

		private int? GetAssociatedProductID(IProductAssociationModel model) => model.AssociatedProductID > 0 ? model.AssociatedProductID : TryGetProductID(model.AssociatedProduct?.Name?.Trim(), (model.AssociatedProductKey ?? model.AssociatedProduct?.CustomKey)?.Trim());

		/// <summary>
		/// Create a new object for database insertion
		/// </summary>
		/// <param name="model">The model.</param>
		/// <param name="timestamp">The timestamp.</param>
		/// <returns>IProductAssociation.</returns>
		protected override IProductAssociation ModelToNewObject(IProductAssociationModel model, DateTime timestamp)
		{
			var modelTypeID = model.TypeID.HasValue && model.TypeID.Value > 0 ? model.TypeID.Value : model.Type == null ? (int?)null : GetOrAddObjectTypeID(model.Type.Name?.Trim(), model.Type.CustomKey?.Trim(), timestamp);
			var primaryProductID = GetPrimaryProductID(model);
			var associatedProductID = GetAssociatedProductID(model);
			if (associatedProductID == null) return null;

			var newentity = RegistryLoader.ContainerInstance.GetInstance<IProductAssociation>();
			newentity.CustomKey = model.CustomKey;
			newentity.Active = model.Active;
			newentity.CreatedDate = timestamp;
			newentity.UpdatedDate = null;
			newentity.Quantity = model.Quantity;
			newentity.UnitOfMeasure = model.UnitOfMeasure?.Trim();
			newentity.SortOrder = model.SortOrder;

			if (primaryProductID != null && primaryProductID.Value > 0)
			{
				newentity.PrimaryProductID = primaryProductID.Value;
			}

			newentity.AssociatedProductID = associatedProductID.Value;
			newentity.TypeID = modelTypeID;

			AssociateProductAssociationAttributeValues.AssociateObjects(newentity, model, timestamp);

			return newentity;
		}

		/// <summary>
		/// Adds the object to objects list.
		/// </summary>
		/// <param name="entity">The entity.</param>
		/// <param name="newObject">The new object.</param>
		protected override void AddObjectToObjectsList(IProduct entity, IProductAssociation newObject)
		{
			if (newObject == null) return;
			GetObjectsCollection(entity).Add((ProductAssociation)newObject);
		}

		/// <summary>
		/// Initializes the object list if null.
		/// </summary>
		/// <param name="entity">The entity.</param>
		protected override void InitializeObjectListIfNull(IProduct entity)
		{
			if (GetObjectsCollection(entity) != null) return;
			entity.ProductAssociations = new HashSet<ProductAssociation>();
		}

		/// <summary>
		/// Matches the object model with object entity.
		/// </summary>
		/// <param name="model">The model.</param>
		/// <param name="entity">The entity.</param>
		/// <returns>System.Boolean.</returns>
		protected override bool MatchObjectModelWithObjectEntity(IProductAssociationModel model, IProductAssociation entity)
		{
			// the products and the type are found as ModelToNewObject finds them; no primary product given is this product
			var primaryProductID = GetPrimaryProductID(model);
			var associatedProductID = GetAssociatedProductID(model);
			return (primaryProductID == null || entity.PrimaryProductID == primaryProductID) &&
				   entity.AssociatedProductID == associatedProductID &&
				   entity.Quantity == model.Quantity &&
				   entity.UnitOfMeasure == model.UnitOfMeasure?.Trim() &&
				   (model.TypeID > 0 ? entity.TypeID == model.TypeID : model.Type == null ? entity.TypeID == null : entity.Type?.Name == model.Type.Name?.Trim());
		}

		/// <summary>
		/// Gets the objects collection.
		/// </summary>
		/// <param name="entity">The entity.</param>
		/// <returns>ICollection&lt;ProductAssociation&gt;.</returns>
		protected override ICollection<ProductAssociation> GetObjectsCollection(IProduct entity)
		{
			return entity.ProductAssociations;
		}

		/// <summary>
		/// Marks an object inactive
		/// </summary>
		/// <param name="entity">The entity.</param>
		/// <param name="timestamp">The timestamp.</param>
		protected override void DeactivateObject(IProductAssociation entity, System.DateTime timestamp)
		{
			entity.UpdatedDate = timestamp;
			entity.Active = false;
		}
	}
}
