/*
 * Adapts WorkflowForBases to FileData entities, reading from the context's FileDatas set and
 * mapping each entity to an IFileModel through one of three BaseModelMapper methods.
 */
namespace MileTro.Workflow
{
	using System;
	using System.Data.Entity;
    using Interfaces.DataModel;
    using Interfaces.Workflow;
    using Interfaces.Models;
    using DataModel = MileTro.DataModel;

	public class FileDataWorkflow : WorkflowForBases<IFileModel, IFileSearchModel, IFileData, DataModel.FileData>, IFileDataWorkflow
    {
        #region Constructor and DI

        /// <summary>
        /// None of the three constructors keeps state of its own; each forwards its arguments
        /// unchanged to the base constructor with the same parameters, so this class holds no
        /// context field and relies on the base's EntityContext.
        /// </summary>
        public FileDataWorkflow() : base() { }

        public FileDataWorkflow(IMileTroEntities context) : base(context) { }

        public FileDataWorkflow(IMileTroEntities context, IMileTroEntities altContext) : base(context, altContext) { }

        #endregion

        #region Methods

        protected override IDbSet<DataModel.FileData> GetDbSet()
		{
			return EntityContext.FileDatas;
		}

		#endregion

		#region Maps to objects

		public override Func<DataModel.FileData, IFileModel> MapFromConcreteFull
        {
			get { return Mapper.BaseModelMapper.MapFileDataModelFromEntityFull; }
		}

		public override Func<DataModel.FileData, IFileModel> MapFromConcreteLite
        {
			get { return Mapper.BaseModelMapper.MapFileDataModelFromEntityLite; }
		}

		public override Func<DataModel.FileData, IFileModel> MapFromConcreteList
        {
			get { return Mapper.BaseModelMapper.MapFileDataModelFromEntityList; }
		}

		#endregion
	}
}
