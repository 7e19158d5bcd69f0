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
			var parts = EntityContext.Categories
				.Where(m => m.Active && m.Type.Name == "Model")
				.SelectMany(m => m.Children
					.Where(c => c.Active && c.Attributes.Any(a => a.Active && a.AttributeValue.Value.Replace("-", string.Empty).Replace(" ", string.Empty).ToLower().Contains(doc)))
					.SelectMany(c => c.ProductCategories.Where(pc => pc.Active && pc.Product.Active))
					.Select(pc => new
					{
						ModelID = m.ID,
						ModelSEO = m.SeoUrl,
						SKU = pc.Product.CustomKey,
						Description = pc.Product.Name,
						Callout = pc.Attributes.Where(a => a.Active && a.AttributeValue.Attribute.Name == "Callout").Select(a => a.AttributeValue.Value).FirstOrDefault(),
						pc.SortOrder,
					}))
				.ToList();
			return parts.Select(p => new MapContent
			{
				ModelID = p.ModelID,
				ModelSEO = p.ModelSEO,
				SKU = p.SKU,
				Description = p.Description,
				Callout = p.Callout ?? p.SortOrder?.ToString() ?? p.SKU,
			}).ToList();
		}
	}
}
