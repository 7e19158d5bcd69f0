/*
 * Connects product category attribute entities to WorkflowForBases and produces the same attribute
 * model interface as the product attribute workflows. The class supplies only the entity set and
 * the three mapper delegates. Everything else, including use of the optional alternate context,
 * comes from the base.
 */
namespace MileTro.Workflow
{
    using System;
    using System.Data.Entity;

    public class ProductCategoryAttributeWorkflow
        : WorkflowForBases<Interfaces.Models.IAttributeModel, Interfaces.Models.IAttributeSearchModel, Interfaces.DataModel.IProductCategoryAttribute, DataModel.ProductCategoryAttribute>, Interfaces.Workflow.IProductCategoryAttributeWorkflow
    {
        #region Constructors
        /// <summary>
        /// All three constructors have empty bodies, so any check on the contexts must be made in
        /// the base.
        /// </summary>
        public ProductCategoryAttributeWorkflow() { }
        public ProductCategoryAttributeWorkflow(Interfaces.DataModel.IMileTroEntities context) : base(context) { }
        public ProductCategoryAttributeWorkflow(Interfaces.DataModel.IMileTroEntities context, Interfaces.DataModel.IMileTroEntities altContext) : base(context, altContext) { }
        #endregion

        #region concrete methods
        /// <summary>
        /// Returns the ProductCategoryAttributes set of EntityContext; the base chooses when to
        /// call this override.
        /// </summary>
        protected override IDbSet<DataModel.ProductCategoryAttribute> GetDbSet()
        {
            return EntityContext.ProductCategoryAttributes;
        }

        #endregion

        #region concrete properties
        /// <summary>
        /// The three properties differ only in which BaseModelMapper method they expose; keep each
        /// one paired with the like-named ProductCategoryAttribute mapper.
        /// </summary>
        public override Func<DataModel.ProductCategoryAttribute, Interfaces.Models.IAttributeModel> MapFromConcreteFull { get { return Mapper.BaseModelMapper.MapProductCategoryAttributeModelFromEntityFull; } }
        public override Func<DataModel.ProductCategoryAttribute, Interfaces.Models.IAttributeModel> MapFromConcreteLite { get { return Mapper.BaseModelMapper.MapProductCategoryAttributeModelFromEntityLite; } }
        public override Func<DataModel.ProductCategoryAttribute, Interfaces.Models.IAttributeModel> MapFromConcreteList { get { return Mapper.BaseModelMapper.MapProductCategoryAttributeModelFromEntityList; } }
        #endregion
    }
}
