/*
 * Connects product file entities to WorkflowForNameableBases, producing file models and taking
 * file search models. ProductImageWorkflow shares these model interfaces but derives from
 * WorkflowForBases instead. Beyond what the base provides, only the entity set and the mapper
 * choices live here.
 */
namespace MileTro.Workflow
{
    using System;
    using System.Data.Entity;

    public class ProductFileWorkflow
        : WorkflowForNameableBases<Interfaces.Models.IFileModel, Interfaces.Models.IFileSearchModel, Interfaces.DataModel.IProductFile, DataModel.ProductFile>, Interfaces.Workflow.IProductFileWorkflow
    {
        #region Constructors
        public ProductFileWorkflow() { }
        public ProductFileWorkflow(Interfaces.DataModel.IMileTroEntities context) : base(context) { }
        public ProductFileWorkflow(Interfaces.DataModel.IMileTroEntities context, Interfaces.DataModel.IMileTroEntities altContext) : base(context, altContext) { }
        #endregion

        #region concrete methods
        /// <summary>
        /// Reads ProductFiles from the current EntityContext each time it is called, not from a
        /// stored reference.
        /// </summary>
        protected override IDbSet<DataModel.ProductFile> GetDbSet()
        {
            return EntityContext.ProductFiles;
        }

        #endregion

        #region concrete properties
        /// <summary>
        /// Each getter exposes a ProductFile mapper as a Func, so callers can pass it along as a
        /// value and invoke it on each entity.
        /// </summary>
        public override Func<DataModel.ProductFile, Interfaces.Models.IFileModel> MapFromConcreteFull { get { return Mapper.BaseModelMapper.MapProductFileModelFromEntityFull; } }
        public override Func<DataModel.ProductFile, Interfaces.Models.IFileModel> MapFromConcreteLite { get { return Mapper.BaseModelMapper.MapProductFileModelFromEntityLite; } }
        public override Func<DataModel.ProductFile, Interfaces.Models.IFileModel> MapFromConcreteList { get { return Mapper.BaseModelMapper.MapProductFileModelFromEntityList; } }
        #endregion
    }
}
