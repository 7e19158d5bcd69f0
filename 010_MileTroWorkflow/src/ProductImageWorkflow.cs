/*
 * Connects product image entities to WorkflowForBases and produces the same file model and file
 * search model as ProductFileWorkflow. Unlike that workflow, its base is not the nameable variant.
 * The class supplies only the ProductImages set and three mapper delegates, and it forwards any
 * supplied contexts to the base unchanged.
 */
namespace MileTro.Workflow
{
    using System;
    using System.Data.Entity;

    public class ProductImageWorkflow
        : WorkflowForBases<Interfaces.Models.IFileModel, Interfaces.Models.IFileSearchModel, Interfaces.DataModel.IProductImage, DataModel.ProductImage>, Interfaces.Workflow.IProductImageWorkflow
    {
        #region Constructors
        public ProductImageWorkflow() { }
        public ProductImageWorkflow(Interfaces.DataModel.IMileTroEntities context) : base(context) { }
        public ProductImageWorkflow(Interfaces.DataModel.IMileTroEntities context, Interfaces.DataModel.IMileTroEntities altContext) : base(context, altContext) { }
        #endregion

        #region concrete methods
        /// <summary>
        /// The set is looked up on EntityContext at each call, so it always follows the context
        /// held by the base.
        /// </summary>
        protected override IDbSet<DataModel.ProductImage> GetDbSet()
        {
            return EntityContext.ProductImages;
        }

        #endregion

        #region concrete properties
        /// <summary>
        /// Full, Lite and List return three distinct ProductImage mappers from BaseModelMapper;
        /// which one runs depends on the member that reads the property.
        /// </summary>
        public override Func<DataModel.ProductImage, Interfaces.Models.IFileModel> MapFromConcreteFull { get { return Mapper.BaseModelMapper.MapProductImageModelFromEntityFull; } }
        public override Func<DataModel.ProductImage, Interfaces.Models.IFileModel> MapFromConcreteLite { get { return Mapper.BaseModelMapper.MapProductImageModelFromEntityLite; } }
        public override Func<DataModel.ProductImage, Interfaces.Models.IFileModel> MapFromConcreteList { get { return Mapper.BaseModelMapper.MapProductImageModelFromEntityList; } }
        #endregion
    }
}
