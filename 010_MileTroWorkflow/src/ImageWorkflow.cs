/*
 * Connects image records to the shared workflow base: the type arguments fix DataModel.Image as
 * the stored entity and IFileModel as the returned model, while the overrides name the Images set
 * and the mapper methods.
 */
namespace MileTro.Workflow
{
	using System;
	using System.Data.Entity;
    using Interfaces.DataModel;
    using Interfaces.Workflow;
    using Interfaces.Models;
    using DataModel = MileTro.DataModel;

	public class ImageWorkflow : WorkflowForBases<IFileModel, IFileSearchModel, IImage, DataModel.Image>, IImageWorkflow
    {
		#region Constructor and DI

		public ImageWorkflow() : base() { }

		public ImageWorkflow(IMileTroEntities context) : base(context) { }

		public ImageWorkflow(IMileTroEntities context, IMileTroEntities altContext) : base(context, altContext) { }

		#endregion

		#region Methods

		protected override IDbSet<DataModel.Image> GetDbSet()
		{
			return EntityContext.Images;
		}

		#endregion

		#region Maps to objects

		/// <summary>
		/// The three variants map the same DataModel.Image to IFileModel through distinct mapper
		/// methods named Full, Lite and List.
		/// </summary>
		public override Func<DataModel.Image, IFileModel> MapFromConcreteFull
        {
			get { return Mapper.BaseModelMapper.MapImageModelFromEntityFull; }
		}

		public override Func<DataModel.Image, IFileModel> MapFromConcreteLite
        {
			get { return Mapper.BaseModelMapper.MapImageModelFromEntityLite; }
		}

		public override Func<DataModel.Image, IFileModel> MapFromConcreteList
        {
			get { return Mapper.BaseModelMapper.MapImageModelFromEntityList; }
		}

		#endregion
	}
}
