/*
 * Adapts the generic association workflow to a product's file links. Its overrides tell
 * AssociateObjectsWorkflowBase which collection on the product entity and which list on the
 * product model hold the links. They also decide when a model matches a stored link, when a model
 * may be stored, and how links are retired or built. Both contexts go straight to the base
 * constructor. A new link either points at an existing file by ID or carries a new File record
 * created with it.
 */
namespace MileTro.Workflow
{
	using System;
	using System.Collections.Generic;
	using System.Diagnostics.Contracts;
	using MileTro.DataModel;
	using MileTro.Interfaces.DataModel;
	using MileTro.Interfaces.Models;
	using MileTro.Interfaces.Providers;
	using MileTro.Interfaces.Workflow;

	public class AssociateProductFilesWorkflow
		: AssociateObjectsWorkflowBase<IProductModel, IProduct, IFileModel, IProductFile, ProductFile>
		, IAssociateProductFilesWorkflow
	{
		public AssociateProductFilesWorkflow( IMileTroEntities context, IMileTroEntities altContext )
			: base( context, altContext )
		{
		}

		protected override ICollection<ProductFile> GetObjectsCollection( IProduct entity )
		{
			return entity.ProductFiles;
		}

		protected override List<IFileModel> GetModelObjectsList( IProductModel model )
		{
			return model.ProductFiles;
		}

		protected override void AddObjectToObjectsList( IProduct entity, IProductFile newObject )
		{
			if ( newObject == null )
				return;

			entity.ProductFiles.Add( (ProductFile)newObject );
		}

		protected override void InitializeObjectListIfNull( IProduct entity )
		{
			// An existing collection is left alone so links already loaded are kept; only a null
			// collection is replaced by an empty HashSet.
			if ( entity.ProductFiles != null )
				return;

			entity.ProductFiles = new HashSet<ProductFile>();
		}

		protected override Boolean MatchObjectModelWithObjectEntity( IFileModel model, IProductFile entity )
		{
			// A model and a stored link are the same only when both product and file IDs agree;
			// Name and other fields play no part.
			return entity.ProductID == model.ProductID && entity.FileID == model.FileID;
		}

		protected override Boolean ValidateObjectModelIsGoodForDatabase( IFileModel model )
		{
			// The nested Product's ID wins when that object is present. For example, Product null
			// and ProductID 7 gives 7 > 0, true; a nested Product with ID 0 fails even if
			// ProductID is set.
			return ( model.Product?.ID ?? model.ProductID ) > 0;
		}

		protected override void DeactivateObject( IProductFile entity, DateTime timestamp )
		{
			// Both the link and its file are retired with the same timestamp, so entity.File must
			// not be null here.
			entity.UpdatedDate = timestamp;
			entity.Active = false;
			entity.File.UpdatedDate = timestamp;
			entity.File.Active = false;
		}

		protected override IProductFile ModelToNewObject( IFileModel model, DateTime timestamp )
		{
			Contract.Requires<ArgumentNullException>( model != null, "Model is Required" );
			Contract.Requires<InvalidOperationException>( model.FileID > 0 || !string.IsNullOrWhiteSpace( model.FileName ), "Must pass either the vendor ID or Name to match against" );
			Contract.Ensures( Contract.Result<IProductFile>() != null, "Return Value will not be null" );

			var result = RegistryLoader.ContainerInstance.GetInstance<IProductFile>();
			result.CustomKey = model.CustomKey;
			result.Active = true;
			result.CreatedDate = timestamp;
			result.FileAccessTypeID = (Int32)FileAccessTypeEnum.Private;
			result.Name = model.Name ?? string.Empty;
			// SeoUrl falls back to FileName when Name is null, and spaces and slashes become
			// hyphens: "Spec Sheet/v2" gives "Spec-Sheet-v2". If both are null, it is empty.
			result.SeoUrl = ( model.Name ?? model.FileName )?.Replace( " ", "-" ).Replace( "/", "-" ) ?? string.Empty;
			// An existing file is linked by ID alone; otherwise a new File record, marked as not
			// stored in the database, is attached to the link.
			if ( model.FileID > 0 )
				result.FileID = model.FileID;
			else
			result.File = new File
			{
				FileName = model.FileName,
				IsStoredInDB = false,
				CreatedDate = timestamp,
				Active = true
			};

			return result;
		}
	}
}
