/*
 * Converts a product entity into the catalog item shape used for client product listings. It
 * copies scalar fields with defaults for missing values and projects only active attributes,
 * images, inventory sections, price points and child variants. The built item then goes through
 * the supplied product workflow with the account price point key, and that call's result is what
 * gets returned. The product workflow is needed twice: its location-specific variant IDs limit the
 * variation sum, and it sets the final unit and sale prices.
 */
using MileTro.DataModel;
using MileTro.Mapper;
using MileTro.Models;
using MileTro.Searching;
using System;
using System.Linq;

namespace MileTro.Workflow
{
    /// <summary>
    /// Database extension methods.
    /// </summary>
    public static class DatabaseExtension
    {

		/// <summary>
		/// Use this method to convert a product from the database to the form of a product catalog item needed
		/// for client products, catalog items..
		/// </summary>
		/// <param name="productWorkflow">The product workflow.</param>
		/// <param name="accountPricePointKey">The account price point key.</param>
		/// <returns>ProductCatalogItem.</returns>
		public static ProductCatalogItem ToProductCatalogItem(this Product p, ProductWorkflow productWorkflow, string accountPricePointKey)
        {
            // A null product maps to null rather than throwing, so callers projecting lists may
            // get null entries.
            if (p is null)
            {
                return null;
            }

            // Null navigation collections leave attributes, images, price points,
            // hasAssociatedProducts and VariationsSum null. SEO URL falls back to CustomKey, then
            // the ID text, so product 42 with neither gets "42". Images are ordered widest first,
            // and a missing width or height becomes 50. Stock is the sum of active inventory
            // section quantities when any active section exists. With no such section, for example
            // three inactive ones, it is the product's own StockQuantity. VariationsSum adds the
            // base prices of active children whose IDs are in the workflow's location-specific
            // variant list.
            var catalogItem = new ProductCatalogItem
                                  {
                                      id = p.ID,
                                      name = p.Name ?? string.Empty,
                                      customKey = p.CustomKey,
                                      shortDescription = p.ShortDescription,
                                      description = p.Description,
                                      unitPrice = p.PriceBase ?? decimal.Zero,
                                      salePrice = p.PriceSale,
                                      SortOrder = p.ProductCategories?.FirstOrDefault(pc => pc.Active)?.SortOrder ?? 0,
                                      seoUrl = p.SeoUrl ?? p.CustomKey ?? p.ID.ToString(),
                                      attributes = p.Attributes?.AsQueryable().FilterByActive().Select(a => new ProductCatalogItemAttribute
                                                                                                 {
                                                                                                     attributeID = a.AttributeValue.AttributeID,
                                                                                                     name = a.AttributeValue.Attribute.Name,
                                                                                                     typeName = a.AttributeValue.Attribute.Type.Name,
                                                                                                     value = a.AttributeValue.Value,
                                                                                                     valueID = a.AttributeValue.ID
                                                                                                 }).ToList(),
                                      images = p.ProductImages?
                .AsQueryable()
                .FilterByActive()
                .Where(img => img.Library.Active && img.Library.Image.Active)
                .OrderByDescending(img => img.Library.Image.FullWidth)
                .Select(img => new FileModel
                {
                    FileName = img.Library.Image.FullFile.FileName,
                    FullWidth = img.Library.Image.FullWidth ?? 50,
                    FullHeight = img.Library.Image.FullHeight ?? 50,
                    IsPrimary = img.IsPrimary,
                }).ToList(),
                                      hasAssociatedProducts = p.ProductAssociations?.Any(x => x.Active),
                                      stockQuantity = p.ProductInventoryLocationSections?.AsQueryable().FilterByActive().Any() == true ? p.ProductInventoryLocationSections?.AsQueryable().FilterByActive().Select(y => y.Quantity).DefaultIfEmpty(0).Sum() ?? p.StockQuantity : p.StockQuantity,
                                      allowBackOrder = p.AllowBackOrder ?? false,
                                      isUnlimitedStock = p.IsUnlimitedStock,
                                      ProductPricePoints = p.ProductPricePoints?.AsQueryable().FilterByActive().Select(ProductPricePointMapper.MapLite).ToList(),
                                      VariationsSum = p.Children?.AsQueryable()
                                           .FilterByActive()
                                           .FilterByVariantIDs(productWorkflow.LocationSpecificVariantIDs)
                                           .Sum(pv => pv.PriceBase ?? decimal.Zero),
                                      UnitOfMeasure = p.UnitOfMeasure,
                                      KitBaseQuantityPriceMultiplier = p.KitBaseQuantityPriceMultiplier ?? decimal.One,
                                  };
            // The workflow's returned item replaces the local one, with 1 and the account key
            // passed along, so prices set here are what callers get.
            catalogItem = productWorkflow.AddUnitAndSalePriceToProductModel(catalogItem, 1, accountPricePointKey);

            return catalogItem;
        }
    }
 }
