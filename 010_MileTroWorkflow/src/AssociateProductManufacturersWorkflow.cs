/*
 * Adapts the generic association workflow to a product's manufacturer links. Besides the usual
 * overrides for collections, matching, validation, deactivation and construction, it resolves
 * manufacturers that the model names only by key or name. ModelToNewObject uses the model's ID
 * when it is positive and otherwise calls GetOrAddManufacturerID, which looks the manufacturer up
 * and inserts one when none is found. Lookups read EntityContext, while inserts go through
 * AlternateContext and are saved at once.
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

	public class AssociateProductManufacturersWorkflow
		: AssociateObjectsWorkflowBase<IProductModel, IProduct, IManufacturerProductModel, IManufacturerProduct, ManufacturerProduct>
		, IAssociateProductManufacturersWorkflow
	{
		public AssociateProductManufacturersWorkflow( IMileTroEntities context, IMileTroEntities altContext )
			: base( context, altContext )
		{
		}

		/// <summary>
		/// Each pass filters EntityContext by custom key and name and returns the first hit's ID.
		/// With no hit, it adds a manufacturer through AlternateContext, saves, and tries again,
		/// returning 1 after three passes without a hit. For example, with key "ACME" not yet
		/// stored, pass one inserts it, and pass two returns the new ID if the saved row shows up
		/// in EntityContext.
		/// </summary>
		private int GetOrAddManufacturerID( string name, string key, DateTime timestamp )
		{
			Contract.Requires<ArgumentNullException>( !string.IsNullOrWhiteSpace( name ) || !string.IsNullOrWhiteSpace( key ), "Manufacturer Name or Key is required" );
			Contract.Ensures( Contract.Result<int>() > 0, "Return Value will be greater than 0" );

			int tries = 0;

			while ( tries < 3 )
			{
				var manufacturer = EntityContext.Manufacturers.FilterByCustomKey( key ).FilterByName( name ).FirstOrDefault();
				if ( manufacturer != null )
					return manufacturer.ID;

				var newManufacturer = RegistryLoader.ContainerInstance.GetInstance<IManufacturer>();
				newManufacturer.Active = true;
				newManufacturer.CreatedDate = timestamp;
				newManufacturer.CustomKey = key;
				newManufacturer.Name = name;
				AlternateContext.Manufacturers.Add( (Manufacturer)newManufacturer );
				// The row is saved right away so that the next pass's lookup in the database can
				// find it.
				AlternateContext.SaveChanges();
				tries++;
			}

			return 1; // if everything fails return base ID
		}

		protected override ICollection<ManufacturerProduct> GetObjectsCollection( IProduct entity )
		{
			return entity.ManufacturerProducts;
		}

		protected override List<IManufacturerProductModel> GetModelObjectsList( IProductModel model )
		{
			return model.ManufacturerProducts;
		}

		protected override void AddObjectToObjectsList( IProduct entity, IManufacturerProduct newObject )
		{
			if ( newObject == null )
				return;

			entity.ManufacturerProducts.Add( (ManufacturerProduct)newObject );
		}

		protected override void InitializeObjectListIfNull( IProduct entity )
		{
			if ( entity.ManufacturerProducts != null )
				return;

			entity.ManufacturerProducts = new HashSet<ManufacturerProduct>();
		}

		protected override Boolean MatchObjectModelWithObjectEntity( IManufacturerProductModel model, IManufacturerProduct entity )
		{
			// Links match on product and manufacturer IDs only.
			return entity.ProductID == model.ProductID && entity.ManufacturerID == model.ManufacturerID;
		}

		protected override Boolean ValidateObjectModelIsGoodForDatabase( IManufacturerProductModel model )
		{
			// A model passes with a positive manufacturer ID, taken from the nested object first,
			// or with a non-blank key. A name alone does not pass here, though ModelToNewObject's
			// precondition would accept one.
			return ( model.Manufacturer?.ID ?? model.ManufacturerID ) > 0 || !string.IsNullOrWhiteSpace( model.Manufacturer?.CustomKey ?? model.ManufacturerKey );
		}

		protected override void DeactivateObject( IManufacturerProduct entity, DateTime timestamp )
		{
			// Only the link is retired; the manufacturer record stays active.
			entity.UpdatedDate = timestamp;
			entity.Active = false;
		}

		protected override IManufacturerProduct ModelToNewObject( IManufacturerProductModel model, DateTime timestamp )
		{
			Contract.Requires<ArgumentNullException>( model != null, "Model is Required" );
			Contract.Requires<InvalidOperationException>( ( model.Manufacturer?.ID ?? model.ManufacturerID ) > 0 || !string.IsNullOrWhiteSpace( model.ManufacturerName ) || !string.IsNullOrWhiteSpace( model.Manufacturer?.CustomKey ?? model.ManufacturerKey ), "Must pass either the vendor ID or Name to match against" );
			Contract.Ensures( Contract.Result<IManufacturerProduct>() != null, "Return Value will not be null" );

			// A positive ID from the nested Manufacturer, or else ManufacturerID, is used as is.
			// Otherwise the name and key go to GetOrAddManufacturerID, which may write a new
			// manufacturer row. For example, ID 0 and key "M-12" resolve through lookup or insert.
			var manufacturerID = ( model.Manufacturer?.ID ?? model.ManufacturerID ) > 0
				? model.Manufacturer?.ID ?? model.ManufacturerID
				: GetOrAddManufacturerID( model.ManufacturerName, model.Manufacturer?.CustomKey ?? model.ManufacturerKey, timestamp );

			var newManufacturerProduct = RegistryLoader.ContainerInstance.GetInstance<IManufacturerProduct>();
			newManufacturerProduct.CustomKey = model.CustomKey;
			newManufacturerProduct.Active = true;
			newManufacturerProduct.CreatedDate = timestamp;
			newManufacturerProduct.ManufacturerID = manufacturerID;

			return newManufacturerProduct;
		}
	}
}
