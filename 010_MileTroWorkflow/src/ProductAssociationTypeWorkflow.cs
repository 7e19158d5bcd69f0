/*
 * Binds product association type entities to the generic typable-base workflow. The type arguments
 * fix the model, the search model, the entity interface and the concrete entity. GetDbSet names
 * the entity set, and the three mapper properties supply the entity-to-model conversions. The
 * constructors only forward the optional contexts, so any setup or call order is the base class's
 * concern.
 */
namespace MileTro.Workflow
{
    using System;
    using System.Data.Entity;

    public class ProductAssociationTypeWorkflow
        : WorkflowForTypableBases<Interfaces.Models.ITypeModel, Interfaces.Models.ITypeSearchModel, Interfaces.DataModel.IProductAssociationType, DataModel.ProductAssociationType>, Interfaces.Workflow.IProductAssociationTypeWorkflow
    {
        #region Constructors
        public ProductAssociationTypeWorkflow() { }
        public ProductAssociationTypeWorkflow(Interfaces.DataModel.IMileTroEntities context) : base(context) { }
        public ProductAssociationTypeWorkflow(Interfaces.DataModel.IMileTroEntities context, Interfaces.DataModel.IMileTroEntities altContext) : base(context, altContext) { }
        #endregion

        #region concrete methods
        /// <summary>
        /// Reads EntityContext on each call instead of caching the set, so it returns the set of
        /// whichever context the base holds at that moment.
        /// </summary>
        protected override IDbSet<DataModel.ProductAssociationType> GetDbSet()
        {
            return EntityContext.ProductAssociationTypes;
        }
        #endregion

        #region concrete properties
        /// <summary>
        /// Full, Lite and List each return a different BaseModelMapper method, and the code reading
        /// the property decides which of the three conversions to apply.
        /// </summary>
        public override Func<DataModel.ProductAssociationType, Interfaces.Models.ITypeModel> MapFromConcreteFull { get { return Mapper.BaseModelMapper.MapProductAssociationTypeModelFromEntityFull; } }
        public override Func<DataModel.ProductAssociationType, Interfaces.Models.ITypeModel> MapFromConcreteLite { get { return Mapper.BaseModelMapper.MapProductAssociationTypeModelFromEntityLite; } }
        public override Func<DataModel.ProductAssociationType, Interfaces.Models.ITypeModel> MapFromConcreteList { get { return Mapper.BaseModelMapper.MapProductAssociationTypeModelFromEntityList; } }
        #endregion
    }
}
