/*
 * Adapts the generic association workflow to a product's price points: pricing tiers tied to a
 * shared price point record. A model becomes a new ProductPricePoint carrying the quantity range,
 * unit of measure, discount and price. When it gives no positive price point ID,
 * GetOrAddPricePointID finds the record by key and name or inserts one through AlternateContext.
 * Matching compares every pricing field, so a model that differs in any of them counts as a
 * separate link from the stored one.
 */
namespace MileTro.Workflow
{
	using System;
	using System.Collections.Generic;
	using System.Diagnostics.Contracts;
	using System.Linq;
	using DataModel;
	using Interfaces.DataModel;
	using Interfaces.Models;
	using Interfaces.Providers;
	using Interfaces.Workflow;
	using Searching;

	public class AssociateProductPricePointsWorkflow
		: AssociateObjectsWorkflowBase<IProductModel, IProduct, IProductPricePointModel, IProductPricePoint, ProductPricePoint>
		, IAssociateProductPricePointsWorkflow
	{
		public AssociateProductPricePointsWorkflow( IMileTroEntities context, IMileTroEntities altContext )
			: base( context, altContext )
		{
		}

		/// <summary>
		/// This follows the same lookup-then-insert loop as for manufacturers, but a key is
		/// required. It queries EntityContext by key and name and returns the ID if found;
		/// otherwise it adds a PricePoint through AlternateContext and saves. After three passes it
		/// returns 1.
		/// </summary>
		private int GetOrAddPricePointID( string name, string key, DateTime timestamp )
		{
			Contract.Requires<ArgumentNullException>( !string.IsNullOrWhiteSpace( key ), "PricePoint Key is required" );
			Contract.Ensures( Contract.Result<int>() > 0, "Return Value will be greater than 0" );

			var tries = 0;

			while ( tries < 3 )
			{
				var pricePoint = EntityContext.PricePoints.FilterByCustomKey( key ).FilterByName( name ).FirstOrDefault();
				if ( pricePoint != null )
					return pricePoint.ID;

				var newPricePoint = RegistryLoader.ContainerInstance.GetInstance<IPricePoint>();
				newPricePoint.Active = true;
				newPricePoint.CreatedDate = timestamp;
				newPricePoint.Active = true;
				newPricePoint.CustomKey = key;
				newPricePoint.Name = name;
				AlternateContext.PricePoints.Add( (PricePoint)newPricePoint );
				// Saving at once puts the row in the database so the next pass's lookup can see
				// it.
				AlternateContext.SaveChanges();
				tries++;
			}

			return 1; // if everything fails return base ID
		}

		protected override ICollection<ProductPricePoint> GetObjectsCollection( IProduct entity )
		{
			return entity.ProductPricePoints;
		}

		protected override List<IProductPricePointModel> GetModelObjectsList( IProductModel model )
		{
			return model.ProductPricePoints;
		}

		protected override void AddObjectToObjectsList( IProduct entity, IProductPricePoint newObject )
		{
			if ( newObject == null )
				return;

			entity.ProductPricePoints.Add( (ProductPricePoint)newObject );
		}

		protected override void InitializeObjectListIfNull( IProduct entity )
		{
			if ( entity.ProductPricePoints != null )
				return;

			entity.ProductPricePoints = new HashSet<ProductPricePoint>();
		}

		protected override Boolean MatchObjectModelWithObjectEntity( IProductPricePointModel model, IProductPricePoint entity )
		{
			// All seven fields must be equal. For example, a model identical to a stored link
			// except for Price 9.99 against 10.00 does not match it.
			return entity.PercentDiscount == model.PercentDiscount &&
				entity.UnitOfMeasure == model.UnitOfMeasure &&
				entity.Price == model.Price &&
				entity.MinQuantity == model.MinQuantity &&
				entity.MaxQuantity == model.MaxQuantity &&
				entity.ProductID == model.ProductID &&
				entity.PricePointID == model.PricePointID;
		}

		protected override Boolean ValidateObjectModelIsGoodForDatabase( IProductPricePointModel model )
		{
			// A model passes with a positive price point ID, taken from the nested object first,
			// or with a non-blank key; PricePointName alone is not enough, in line with
			// ModelToNewObject's precondition.
			return ( model.PricePoint?.ID ?? model.PricePointID ) > 0 || !string.IsNullOrWhiteSpace( model.PricePoint?.CustomKey ?? model.PricePointKey );
		}

		protected override void DeactivateObject( IProductPricePoint entity, DateTime timestamp )
		{
			entity.UpdatedDate = timestamp;
			// Only the link is retired; the PricePoint record is left active.
			entity.Active = false;
		}

		protected override IProductPricePoint ModelToNewObject( IProductPricePointModel model, DateTime timestamp )
		{
			Contract.Requires<ArgumentNullException>( model != null, "Model is Required" );
			Contract.Requires<InvalidOperationException>( ( model.PricePoint?.ID ?? model.PricePointID ) > 0 || !string.IsNullOrWhiteSpace( model.PricePoint?.CustomKey ?? model.PricePointKey ), "Must pass either the vendor ID or Key to match against" );
			Contract.Ensures( Contract.Result<IProductPricePoint>() != null, "Return Value will not be null" );

			// A positive ID is used as is; otherwise the key and name resolve or create the price
			// point.
			var pricePointID = ( model.PricePoint?.ID ?? model.PricePointID ) > 0
				? model.PricePoint?.ID ?? model.PricePointID
				: GetOrAddPricePointID( model.PricePointName, model.PricePoint?.CustomKey ?? model.PricePointKey, timestamp );
			// Without a model CustomKey, one is built from product key, PricePointKey, unit and
			// min and max quantity joined by bars. For example, "P1", "RET", "EA", 1 and 10 give
			// "P1|RET|EA|1|10"; null parts become empty. PricePointKey is read directly here, not
			// the nested PricePoint's CustomKey.
			var customKey = model.CustomKey ?? string.Format( "{0}|{1}|{2}|{3}|{4}", model.ProductKey, model.PricePointKey, model.UnitOfMeasure, model.MinQuantity, model.MaxQuantity );

			var newProductPricePoint = RegistryLoader.ContainerInstance.GetInstance<IProductPricePoint>();
			newProductPricePoint.Active = true;
			newProductPricePoint.CreatedDate = timestamp;
			newProductPricePoint.CustomKey = customKey;
			newProductPricePoint.PricePointID = pricePointID;
			newProductPricePoint.MinQuantity = model.MinQuantity;
			newProductPricePoint.MaxQuantity = model.MaxQuantity;
			newProductPricePoint.UnitOfMeasure = model.UnitOfMeasure;
			newProductPricePoint.PercentDiscount = model.PercentDiscount;
			newProductPricePoint.Price = model.Price;

			return newProductPricePoint;
		}
	}
}
