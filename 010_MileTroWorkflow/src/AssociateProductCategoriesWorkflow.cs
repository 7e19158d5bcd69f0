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
using StructureMap.Pipeline;

namespace MileTro.Workflow
{
	/// <summary>
	/// Handles mapping the ProductCategore to and from the Database Entity
	/// It can also be used to create a new ProductCategore if none exists; hence the bulk of the mapping.
	/// </summary>
    public class AssociateProductCategoriesWorkflow : AssociateObjectsWorkflowBase<IProductModel, IProduct, IProductCategoryModel, IProductCategory, ProductCategory>, IAssociateProductCategoriesWorkflow
	{
		/// <summary>
		/// Constructor to initialize the workflow with the entity context.
		/// </summary>
		/// <param name="context"></param>
		public AssociateProductCategoriesWorkflow
		(
			IMileTroEntities context,
			IMileTroEntities altContext
		)
			:base(context, altContext)
		{
			var arguments = new ExplicitArguments(new Dictionary<string, object> { { "context", context }, { "altContext", altContext } });
			AssociateProductCategoryAttributeValues = RegistryLoader.ContainerInstance.GetInstance<IAssociateProductCategoryAttributeValues>(arguments);
		}

		#region Methods
		private IAssociateProductCategoryAttributeValues AssociateProductCategoryAttributeValues { get; }
		#endregion Methods



		/// <summary>
		/// Helper Method that attempts to find an existing Category Id and does so in an retryable sequence using a fresh context each time to remove any chance of optimistic concurrency contention.
		/// </summary>
		/// <param name="name"></param>
		/// <param name="key"></param>
		/// <param name="timestamp"></param>
		/// <returns></returns>
		private int GetOrAddCategoryID(string name, string key, DateTime timestamp)
		{
			#region Contracts

			Contract.Requires<ArgumentNullException>(!String.IsNullOrWhiteSpace(name), "Category Name is required");
			Contract.Ensures(Contract.Result<int>() > 0, "Return Value will be greater than 0");

			#endregion Contracts

			var dbErrorTryCount = 0;
			while (dbErrorTryCount < 3)
			{
				var existingCategory = EntityContext.Categories
					.FilterByCustomKey(key)
					.FilterByName(name)
					.FirstOrDefault();

				if (existingCategory != null)
				{
					return existingCategory.ID;
				}
				else
				{
					var vendorEntity = RegistryLoader.ContainerInstance.GetInstance<ICategory>();
					vendorEntity.Active = true;
					vendorEntity.CreatedDate = timestamp;
					vendorEntity.CustomKey = key;
					vendorEntity.Name = name;
					vendorEntity.IsVisible = true;
					vendorEntity.IncludeInMenu = true;
					vendorEntity.TypeID = (int)CategoryTypeEnum.Normal;
					AlternateContext.Categories.Add((Category)vendorEntity);
					AlternateContext.SaveChanges();
					return vendorEntity.ID;
				}

				dbErrorTryCount++;
			}
			// If we get to this point then we have an error.
			return 1;
		}



		/// <summary>
		/// Returns the Entity's object collection
		/// </summary>
		/// <param name="entity"></param>
		/// <returns></returns>
		protected override ICollection<ProductCategory> GetObjectsCollection(IProduct entity)
		{
			return entity.ProductCategories;
		}

		/// <summary>
		/// Returns the Models's object collection
		/// </summary>
		/// <param name="model"></param>
		/// <returns></returns>
		protected override List<IProductCategoryModel> GetModelObjectsList(IProductModel model)
		{
			return model.ProductCategories;
		}

		/// <summary>
		/// Adds an object entity to an entity's object collection if it doesn't already exist to prevent duplicate additions
		/// </summary>
		/// <param name="entity"></param>
		/// <param name="newObject"></param>
		protected override void AddObjectToObjectsList(IProduct entity, IProductCategory newObject)
		{
			if (newObject == null)
			{
				return;
			}
			entity.ProductCategories.Add((ProductCategory)newObject);
		}

		/// <summary>
		/// Initializes the entity's object list if it is null
		/// </summary>
		/// <param name="entity"></param>
		protected override void InitializeObjectListIfNull(IProduct entity)
		{
			if (entity.ProductCategories == null)
			{
				entity.ProductCategories = new HashSet<ProductCategory>();
			}
		}

		/// <summary>
		/// Logic pertaining to matching a model and an entity as the same object
		/// </summary>
		/// <param name="model"></param>
		/// <param name="entity"></param>
		/// <returns></returns>
		protected override bool MatchObjectModelWithObjectEntity(IProductCategoryModel model, IProductCategory entity)
		{
			#region Validation
			if (model.ProductID != 0)
			{
				if (entity.ProductID != model.ProductID)
				{
					return false;
				}
			}
			else if (model.Product != null && model.Product.ID != 0)
			{
				if (entity.ProductID != model.Product.ID)
				{
					return false;
				}
			}
			else if (!String.IsNullOrWhiteSpace(model.ProductKey))
			{
				if (entity.Product.CustomKey != model.ProductKey)
				{
					return false;
				}
			}
			else if (!String.IsNullOrWhiteSpace(model.Product?.CustomKey))
			{
				if (entity.Product.CustomKey != model.Product.CustomKey)
				{
					return false;
				}
			}
			else
			{
				throw new ArgumentException("Must provide either a ProductID, Product.ID, ProductKey or Product.CustomKey to compare and select");
			}

			if (model.CategoryID != 0)
			{
				if (entity.CategoryID != model.CategoryID)
				{
					return false;
				}
			}
			else if (model.Category != null && model.Category.ID != 0)
			{
				if (entity.CategoryID != model.Category.ID)
				{
					return false;
				}
			}
			else if (!String.IsNullOrWhiteSpace(model.CategoryKey))
			{
				if (entity.Category.CustomKey != model.CategoryKey)
				{
					return false;
				}
			}
			else if (!String.IsNullOrWhiteSpace(model.Category?.CustomKey))
			{
				if (entity.Category.CustomKey != model.Category.CustomKey)
				{
					return false;
				}
			}
			else
			{
				throw new ArgumentException("Must provide either a CategoryID, Category.ID, CategoryKey or Category.CustomKey to compare and select");
			}
			#endregion Validation


			// Go deeper into the match
			var entAttJson = entity.JsonAttributes;
			var modAttJson = model.SerializableAttributes?.SerializeAttributesDictionary() ?? model.JsonAttributes;
			if (entAttJson != modAttJson)
			{
				return false;
			}

			var entAtt = entity.Attributes.Select(x => x.AttributeValue.Attribute.CustomKey + "-" + x.AttributeValue.Value).OrderBy(x => x).DefaultIfEmpty(String.Empty).Aggregate((c, n) => c + "|" + n);
			var modAtt = (model.Attributes?.Select(x => x.AttributeKey + "-" + x.Value).OrderBy(x => x).DefaultIfEmpty(String.Empty).Aggregate((c, n) => c + "|" + n)) ?? String.Empty;
			if (entAtt != modAtt)
			{
				return false;
			}

			return true;
		}

		protected override bool ValidateObjectModelIsGoodForDatabase(IProductCategoryModel model)
		{
			return model.CategoryID > 0 || (model.Category?.ID ?? 0) > 0 || !String.IsNullOrWhiteSpace(model.Category?.CustomKey ?? model.CategoryKey);
		}

		protected override void DeactivateObject(IProductCategory entity, DateTime timestamp)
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
		protected override IProductCategory ModelToNewObject(IProductCategoryModel model, DateTime timestamp)
		{
			#region Contracts
			Contract.Requires<ArgumentNullException>(model != null, "Model is Required");
			Contract.Requires<InvalidOperationException>
			(
				model.CategoryID > 0 || (model.Category?.ID ?? 0) > 0 || !String.IsNullOrWhiteSpace(model.CategoryKey) || !String.IsNullOrWhiteSpace(model.Category?.CustomKey) || !String.IsNullOrWhiteSpace(model.CategoryName),
				"Must pass either the category ID, Key or Name to match against"
			);
			Contract.Ensures(Contract.Result<IProductCategory>() != null, "Return Value will not be null");
			#endregion Contracts

			var catKey = model.Category?.CustomKey ?? model.CategoryKey;
			var catId = model.CategoryID > 0 ? model.CategoryID
				: (model.Category?.ID ?? 0) > 0 ? model.Category.ID.Value
				: !String.IsNullOrWhiteSpace(model.CategoryName) ? GetOrAddCategoryID(model.CategoryName, catKey, timestamp)
				: EntityContext.Categories.FilterByCustomKey(catKey, true).Select(c => (int?)c.ID).FirstOrDefault()
					?? throw new InvalidOperationException("Could not find the category with key " + catKey);

			var productCategoryEntity = RegistryLoader.ContainerInstance.GetInstance<IProductCategory>();
			productCategoryEntity.CustomKey = model.CustomKey;
			productCategoryEntity.Active = true;
			productCategoryEntity.CreatedDate = timestamp;
			productCategoryEntity.CategoryID = catId;
			productCategoryEntity.SortOrder = model.SortOrder;
			productCategoryEntity.JsonAttributes = model.SerializableAttributes?.SerializeAttributesDictionary();

			AssociateProductCategoryAttributeValues.AssociateObjects(productCategoryEntity, model, timestamp);

			return productCategoryEntity;
		}
	}
}
