/*
 * Connects product attribute entities to WorkflowForBases with the attribute model and attribute
 * search model interfaces. GetDbSet chooses the ProductAttributes set, and the three properties
 * choose the matching mapper methods. The constructors forward zero, one or two contexts to the
 * base without inspecting them.
 */
namespace MileTro.Workflow
{
    using System;
    using System.Data.Entity;

    public class ProductAttributeWorkflow
        : WorkflowForBases<Interfaces.Models.IAttributeModel, Interfaces.Models.IAttributeSearchModel, Interfaces.DataModel.IProductAttribute, DataModel.ProductAttribute>, Interfaces.Workflow.IProductAttributeWorkflow
    {
        #region Constructors
        public ProductAttributeWorkflow() { }
        public ProductAttributeWorkflow(Interfaces.DataModel.IMileTroEntities context) : base(context) { }
        public ProductAttributeWorkflow(Interfaces.DataModel.IMileTroEntities context, Interfaces.DataModel.IMileTroEntities altContext) : base(context, altContext) { }
        #endregion

        #region concrete methods
        /// <summary>
        /// The set comes from the current EntityContext, which the base obtains from the
        /// constructor arguments or, with no arguments, by its own means.
        /// </summary>
        protected override IDbSet<DataModel.ProductAttribute> GetDbSet()
        {
            return EntityContext.ProductAttributes;
        }

        #endregion

        #region concrete properties
        /// <summary>
        /// The Full, Lite and List getters must all map ProductAttribute; swapping in another
        /// entity's mapper would not compile, because the Func type fixes the input entity.
        /// </summary>
        public override Func<DataModel.ProductAttribute, Interfaces.Models.IAttributeModel> MapFromConcreteFull { get { return Mapper.BaseModelMapper.MapProductAttributeModelFromEntityFull; } }
        public override Func<DataModel.ProductAttribute, Interfaces.Models.IAttributeModel> MapFromConcreteLite { get { return Mapper.BaseModelMapper.MapProductAttributeModelFromEntityLite; } }
        public override Func<DataModel.ProductAttribute, Interfaces.Models.IAttributeModel> MapFromConcreteList { get { return Mapper.BaseModelMapper.MapProductAttributeModelFromEntityList; } }
        #endregion
    }
}
