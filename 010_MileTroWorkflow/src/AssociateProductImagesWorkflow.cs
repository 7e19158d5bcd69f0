/*
 * Adapts the generic association workflow to a product's images, where each link heads a chain of
 * records. The product image points to a Library entry, which holds an Image, which holds a
 * full-size and a thumbnail File. The overrides name the collections on the product entity and
 * model and match links by product and library ID. They accept a model only when it has a file
 * name, and they retire or build the whole chain together. Both contexts go straight to the base
 * constructor.
 */
namespace MileTro.Workflow
{
	using System;
	using System.Collections.Generic;
	using System.Diagnostics.Contracts;
	using DataModel;
	using Interfaces.DataModel;
	using Interfaces.Models;
	using Interfaces.Providers;
	using Interfaces.Workflow;

	public class AssociateProductImagesWorkflow
		: AssociateObjectsWorkflowBase<IProductModel, IProduct, IFileModel, IProductImage, ProductImage>
		, IAssociateProductImagesWorkflow
	{
		public AssociateProductImagesWorkflow( IMileTroEntities context, IMileTroEntities altContext )
			: base( context, altContext )
		{
		}

		protected override ICollection<ProductImage> GetObjectsCollection( IProduct entity )
		{
			return entity.ProductImages;
		}

		protected override List<IFileModel> GetModelObjectsList( IProductModel model )
		{
			return model.ProductImages;
		}

		protected override void AddObjectToObjectsList( IProduct entity, IProductImage newObject )
		{
			if ( newObject == null )
				return;

			entity.ProductImages.Add( (ProductImage)newObject );
		}

		protected override void InitializeObjectListIfNull( IProduct entity )
		{
			if ( entity.ProductImages != null )
				return;

			entity.ProductImages = new HashSet<ProductImage>();
		}

		protected override Boolean MatchObjectModelWithObjectEntity( IFileModel model, IProductImage entity )
		{
			// A stored link matches only when its ProductID and LibraryID both equal the model's;
			// file names are not compared.
			return entity.ProductID == model.ProductID && entity.LibraryID == model.LibraryID;
		}

		protected override Boolean ValidateObjectModelIsGoodForDatabase( IFileModel model )
		{
			// Only FileName is checked, so a null or empty name rejects the model even when
			// LibraryID is set.
			return !string.IsNullOrEmpty( model.FileName );
		}

		protected override void DeactivateObject( IProductImage entity, DateTime timestamp )
		{
			// Every record in the chain is stamped and deactivated together, so Library, Image and
			// both File records must be non-null or this throws.
			entity.UpdatedDate = timestamp;
			entity.Active = false;
			entity.Library.UpdatedDate = timestamp;
			entity.Library.Active = false;
			entity.Library.Image.UpdatedDate = timestamp;
			entity.Library.Image.Active = false;
			entity.Library.Image.FullFile.UpdatedDate = timestamp;
			entity.Library.Image.FullFile.Active = false;
			entity.Library.Image.ThumbFile.UpdatedDate = timestamp;
			entity.Library.Image.ThumbFile.Active = false;
		}

		protected override IProductImage ModelToNewObject( IFileModel model, DateTime timestamp )
		{
			Contract.Requires<ArgumentNullException>( model != null, "Model is Required" );
			Contract.Requires<InvalidOperationException>( model.LibraryID > 0 || !string.IsNullOrWhiteSpace( model.FileName ), "Must pass either the vendor ID or Name to match against" );
			Contract.Ensures( Contract.Result<IProductImage>() != null, "Return Value will not be null" );

			var result = RegistryLoader.ContainerInstance.GetInstance<IProductImage>();
			result.CustomKey = model.CustomKey;
			result.Active = true;
			result.CreatedDate = timestamp;
			result.IsPrimary = model.IsPrimary;
			// The whole chain is built new each time as an image library in JPG format. The full
			// and thumbnail File both take model.FileName, so the same name is stored in two
			// records.
			result.Library = new Library
			{
				Active = true,
				CreatedDate = timestamp,
				TypeID = (int)LibraryTypeEnum.Image,
				Name = model.Name ?? string.Empty,
				Image = new Image
				{
					Active = true,
					CreatedDate = timestamp,
					FormatID = (int)ImageFormatEnum.Jpg,
					FullFile = new File
					{
						Active = true,
						CreatedDate = timestamp,
						FileName = model.FileName,
						IsStoredInDB = false
					},
					ThumbFile = new File
					{
						Active = true,
						CreatedDate = timestamp,
						FileName = model.FileName,
						IsStoredInDB = false
					}
				}
			};

			return result;
		}
	}
}
