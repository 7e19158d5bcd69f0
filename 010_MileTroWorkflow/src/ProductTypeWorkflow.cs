/*
 * Binds product type entities to WorkflowForTypableBases with the type model and type search model
 * interfaces, as ProductAssociationTypeWorkflow does for its own entity. The class supplies only
 * the ProductTypes set and the three ProductType mappers. The constructors hand the optional
 * primary and alternate contexts straight to the base.
 */
namespace MileTro.Workflow
{
    using Interfaces.Models;
    using System;
    using System.Data.Entity;

    public class ProductTypeWorkflow
        : WorkflowForTypableBases<Interfaces.Models.ITypeModel, Interfaces.Models.ITypeSearchModel, Interfaces.DataModel.IProductType, DataModel.ProductType>, Interfaces.Workflow.IProductTypeWorkflow
    {
        #region Constructors
        public ProductTypeWorkflow() { }
        public ProductTypeWorkflow(Interfaces.DataModel.IMileTroEntities context) : base(context) { }
        public ProductTypeWorkflow(Interfaces.DataModel.IMileTroEntities context, Interfaces.DataModel.IMileTroEntities altContext) : base(context, altContext) { }
        #endregion

        #region concrete methods
        /// <summary>
        /// Reads ProductTypes from whichever context EntityContext currently refers to, with no
        /// caching here.
        /// </summary>
        protected override IDbSet<DataModel.ProductType> GetDbSet()
        {
            return EntityContext.ProductTypes;
        }
        #endregion

        #region concrete properties
        /// <summary>
        /// Each of the three getters returns its own ProductType mapper; the Func signature limits
        /// the input to ProductType and the result to ITypeModel.
        /// </summary>
        public override Func<DataModel.ProductType, Interfaces.Models.ITypeModel> MapFromConcreteFull { get { return Mapper.BaseModelMapper.MapProductTypeModelFromEntityFull; } }
        public override Func<DataModel.ProductType, Interfaces.Models.ITypeModel> MapFromConcreteLite { get { return Mapper.BaseModelMapper.MapProductTypeModelFromEntityLite; } }
        public override Func<DataModel.ProductType, Interfaces.Models.ITypeModel> MapFromConcreteList { get { return Mapper.BaseModelMapper.MapProductTypeModelFromEntityList; } }
        #endregion
    }
}
