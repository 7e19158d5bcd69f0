/*
 * Plugs product attribute filter value entities into WorkflowForBases, returning attribute models
 * and taking attribute search models. ProductAttributeWorkflow and
 * ProductCategoryAttributeWorkflow use the same two model interfaces, but each one reads its own
 * entity set and uses its own mappers. The class adds no behaviour of its own beyond choosing the
 * set and the three conversions.
 */
namespace MileTro.Workflow
{
    using System;
    using System.Data.Entity;

    public class ProductAttributeFilterValueWorkflow
        : WorkflowForBases<Interfaces.Models.IAttributeModel, Interfaces.Models.IAttributeSearchModel, Interfaces.DataModel.IProductAttributeFilterValue, DataModel.ProductAttributeFilterValue>, Interfaces.Workflow.IProductAttributeFilterValueWorkflow
    {
        #region Constructors
        /// <summary>
        /// Passes nothing to the base, so the base decides where the context comes from.
        /// </summary>
        public ProductAttributeFilterValueWorkflow() { }
        public ProductAttributeFilterValueWorkflow(Interfaces.DataModel.IMileTroEntities context) : base(context) { }
        /// <summary>
        /// Hands both contexts to the base unchanged; nothing in this class reads altContext
        /// directly.
        /// </summary>
        public ProductAttributeFilterValueWorkflow(Interfaces.DataModel.IMileTroEntities context, Interfaces.DataModel.IMileTroEntities altContext) : base(context, altContext) { }
        #endregion

        #region concrete methods
        protected override IDbSet<DataModel.ProductAttributeFilterValue> GetDbSet()
        {
            // Changing this property would point every inherited operation that goes through
            // GetDbSet at a different table.
            return EntityContext.ProductAttributeFilterValues;
        }

        #endregion

        #region concrete properties
        /// <summary>
        /// Each getter returns a delegate over a static mapper method, so no per-instance state is
        /// captured in the conversion.
        /// </summary>
        public override Func<DataModel.ProductAttributeFilterValue, Interfaces.Models.IAttributeModel> MapFromConcreteFull { get { return Mapper.BaseModelMapper.MapProductAttributeFilterValueModelFromEntityFull; } }
        public override Func<DataModel.ProductAttributeFilterValue, Interfaces.Models.IAttributeModel> MapFromConcreteLite { get { return Mapper.BaseModelMapper.MapProductAttributeFilterValueModelFromEntityLite; } }
        public override Func<DataModel.ProductAttributeFilterValue, Interfaces.Models.IAttributeModel> MapFromConcreteList { get { return Mapper.BaseModelMapper.MapProductAttributeFilterValueModelFromEntityList; } }
        #endregion
    }
}
