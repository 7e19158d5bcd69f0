/*
 * The data half of the exploded views. A source document (the parts diagram) belongs to the model
 * categories (type "Model") whose child categories carry it in an attribute value; the products of
 * those child categories are the parts, each with its callout (its "Callout" product category
 * attribute, else its sort order). Area maps already made are kept in the models' sidebar content,
 * one div per diagram image.
 */
namespace MileTro.Workflow
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using Interfaces.DataModel;
	using Models;

	public partial class ExplodedWorkflow
	{
		public ExplodedWorkflow() { }
		public ExplodedWorkflow(IMileTroEntities context) : base(context) { }
		public ExplodedWorkflow(IMileTroEntities context, IMileTroEntities altContext) : base(context, altContext) { }

		/// <summary>The parts of the source document as callouts: the callout as name, the SKU as page number.</summary>
		private IEnumerable<AreaModel> GetPartsCallouts(string sourceDocument) => GetMapContent(sourceDocument)
			.Select(part => new AreaModel { Name = part.Callout, Callout = part.Callout, PageNumber = part.SKU, Title = part.Description })
			.ToList();

		/// <summary>The newest sidebar content of a model that holds the map of this image.</summary>
		private string GetExistingAreaMaps(string imageName, out DateTime lastUpdated)
		{
			var imageId = System.IO.Path.GetFileNameWithoutExtension(imageName);
			var model = string.IsNullOrWhiteSpace(imageId) ? null : EntityContext.Categories
				.Where(c => c.Active && c.Type.Name == "Model" && c.SidebarContent.Contains(imageId))
				.OrderByDescending(c => c.UpdatedDate ?? c.CreatedDate)
				.FirstOrDefault();
			lastUpdated = model?.UpdatedDate ?? model?.CreatedDate ?? DateTime.MinValue;
			return model?.SidebarContent;
		}

		/// <summary>The parts of the source document, per model.</summary>
		private List<MapContent> GetMapContent(string sourceDoc)
		{
			if (string.IsNullOrWhiteSpace(sourceDoc)) return new List<MapContent>();
			var doc = sourceDoc.Replace("-", string.Empty).Replace(" ", string.Empty).ToLower();
			// Flat from the parts' product categories: MySQL can't nest correlated subqueries two levels deep.
			var parts = EntityContext.ProductCategories
				.Where(pc => pc.Active && pc.Product.Active && pc.Category.Active && pc.Category.Parent.Active && pc.Category.Parent.Type.Name == "Model"
					&& pc.Category.Attributes.Any(a => a.Active && a.AttributeValue.Value.Replace("-", string.Empty).Replace(" ", string.Empty).ToLower().Contains(doc)))
				.Select(pc => new { pc.ID, ModelID = pc.Category.Parent.ID, ModelSEO = pc.Category.Parent.SeoUrl, SKU = pc.Product.CustomKey, Description = pc.Product.Name, pc.SortOrder })
				.ToList();
			var ids = parts.Select(p => p.ID).ToList();
			var callouts = EntityContext.ProductCategoryAttributes
				.Where(a => ids.Contains(a.MasterID) && a.Active && a.AttributeValue.Attribute.Name == "Callout")
				.Select(a => new { a.MasterID, a.AttributeValue.Value })
				.ToList();
			return parts.Select(p => new MapContent
			{
				ModelID = p.ModelID,
				ModelSEO = p.ModelSEO,
				SKU = p.SKU,
				Description = p.Description,
				Callout = callouts.FirstOrDefault(c => c.MasterID == p.ID)?.Value ?? p.SortOrder?.ToString() ?? p.SKU,
			}).ToList();
		}
	}
}
