/*
 * Reads and writes the rows that hold a product's price at one price point for one quantity range:
 * price, percent discount, minimum and maximum quantity, unit of measure and rounding. Search
 * filters are applied on top of the inherited ones, and only active rows are considered by Get and
 * CheckExistsByKey. On save, AssignAdditionalProperties resolves the product and the price point
 * from either an ID or a custom key before it copies the price fields. The full map is simply the
 * lite map.
 */
namespace MileTro.Workflow
{
	using System;
	using System.Data.Entity;
	using System.Linq;
	using DataModel;
	using Interfaces.DataModel;
	using Interfaces.Models;
	using Interfaces.Workflow;
	using Mapper;
	using Models;

	/// <summary>
	/// The prices of a product per price point and quantity range.
	/// </summary>
	public class ProductPricePointWorkflow : WorkflowForBases<IProductPricePointModel, IProductPricePointSearchModel, IProductPricePoint, ProductPricePoint>, IProductPricePointWorkflow
	{
		public ProductPricePointWorkflow() { }
		public ProductPricePointWorkflow(IMileTroEntities context) : base(context) { }
		public ProductPricePointWorkflow(IMileTroEntities context, IMileTroEntities altContext) : base(context, altContext) { }

		protected override IDbSet<ProductPricePoint> GetDbSet() => EntityContext.ProductPricePoints;

		public override Func<ProductPricePoint, IProductPricePointModel> MapFromConcreteFull => MapFull;
		public override Func<ProductPricePoint, IProductPricePointModel> MapFromConcreteLite => BaseModelMapper.MapProductPricePointModelFromEntityLite;
		public override Func<ProductPricePoint, IProductPricePointModel> MapFromConcreteList => BaseModelMapper.MapProductPricePointModelFromEntityList;

		/// <summary>The lite map; the product, price point and rounding are already mapped there as lite models.</summary>
		private static IProductPricePointModel MapFull(ProductPricePoint entity) => entity.MapProductPricePointModelFromEntityLite();

		/// <summary>The first active price point matching the search.</summary>
		public IProductPricePointModel Get(IProductPricePointSearchModel search)
		{
			// Only active rows are searched, and ordering by ID makes the pick repeatable when
			// several rows match: the row with the lowest ID wins. No match gives null rather than
			// an exception.
			var entity = FilterQueryByModelExtension(GetDbSet().Where(x => x.Active), search).OrderBy(x => x.ID).FirstOrDefault();
			return entity == null ? null : MapFromConcreteFull(entity);
		}

		/// <summary>
		/// Same filter and order as Get, but only the ID is selected. Casting it to int? makes
		/// FirstOrDefault return null, not 0, when nothing matches.
		/// </summary>
		public int? CheckExistsByKey(IProductPricePointSearchModel search) => FilterQueryByModelExtension(GetDbSet().Where(x => x.Active), search).OrderBy(x => x.ID).Select(x => (int?)x.ID).FirstOrDefault();

		protected override IQueryable<ProductPricePoint> FilterQueryByModelExtension(IQueryable<ProductPricePoint> query, IProductPricePointSearchModel search)
		{
			query = base.FilterQueryByModelExtension(query, search);
			if (search.ProductID.HasValue) query = query.Where(x => x.ProductID == search.ProductID);
			if (!string.IsNullOrWhiteSpace(search.ProductKey)) query = query.Where(x => x.Product.CustomKey == search.ProductKey);
			if (search.PricePointID.HasValue) query = query.Where(x => x.PricePointID == search.PricePointID);
			if (!string.IsNullOrWhiteSpace(search.PricePointKey)) query = query.Where(x => x.PricePoint.CustomKey == search.PricePointKey);
			// The quantities are compared for equality, not as a range test. A search with
			// MinQuantity 10 finds only rows whose own MinQuantity is exactly 10, not rows whose
			// range covers 10.
			if (search.MinQuantity.HasValue) query = query.Where(x => x.MinQuantity == search.MinQuantity);
			if (search.MaxQuantity.HasValue) query = query.Where(x => x.MaxQuantity == search.MaxQuantity);
			if (!string.IsNullOrWhiteSpace(search.UnitOfMeasure)) query = query.Where(x => x.UnitOfMeasure == search.UnitOfMeasure);
			return query;
		}

		protected override void AssignAdditionalProperties(IProductPricePoint entity, IProductPricePointModel model, DateTime timestamp)
		{
			base.AssignAdditionalProperties(entity, model, timestamp);
			// An ID above zero, or a blank key, wins as is, so an ID of 0 with no key is stored as
			// 0. Otherwise the product is looked up by CustomKey with First, which throws
			// InvalidOperationException when no product has that key.
			entity.ProductID = model.ProductID > 0 || string.IsNullOrWhiteSpace(model.ProductKey)
				? model.ProductID
				: EntityContext.Products.Where(p => p.CustomKey == model.ProductKey).Select(p => p.ID).First();
			// A given PricePointID wins. Without one, a blank key leaves it null. Otherwise the
			// key is looked up and a key with no match also gives null, because of the int? cast
			// and FirstOrDefault.
			entity.PricePointID = model.PricePointID ?? (string.IsNullOrWhiteSpace(model.PricePointKey) ? null
				: EntityContext.PricePoints.Where(p => p.CustomKey == model.PricePointKey).Select(p => (int?)p.ID).FirstOrDefault());
			entity.Price = model.Price;
			entity.PercentDiscount = model.PercentDiscount;
			entity.MinQuantity = model.MinQuantity;
			entity.MaxQuantity = model.MaxQuantity;
			entity.UnitOfMeasure = model.UnitOfMeasure;
			entity.PriceRoundingID = model.PriceRoundingID;
		}
	}
}
