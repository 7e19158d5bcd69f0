/*
 * Binds the generic base workflow to the product association attribute entities. The base class
 * receives the entity type together with the shared attribute model and search model types. This
 * class supplies the entity set through GetDbSet and three mapper delegates that turn entities
 * into models at full, lite or list detail. Any choice between the two contexts is made in the
 * base class.
 */
namespace MileTro.Workflow
{
	using System;
	using System.Data.Entity;
	using Interfaces.DataModel;
	using Interfaces.Workflow;
	using Interfaces.Models;
	using JetBrains.Annotations;
	using Mapper;
	using EF = DataModel;

	/// <summary>
	/// A product association attribute workflow.
	/// </summary>
	public class ProductAssociationAttributeWorkflow : WorkflowForBases<IAttributeModel, IAttributeSearchModel, IProductAssociationAttribute, EF.ProductAssociationAttribute>, IProductAssociationAttributeWorkflow
	{
	    #region Constructors
	    /// <summary>
	    /// The constructors forward their arguments unchanged to the matching base constructors and
	    /// add no state of their own.
	    /// </summary>
	    public ProductAssociationAttributeWorkflow() : base() {}
        /// <summary>
        /// CanBeNull only informs static analysis, so a null context still reaches the base
        /// constructor unchanged.
        /// </summary>
        public ProductAssociationAttributeWorkflow([CanBeNull] IMileTroEntities context) : base(context) {}
        public ProductAssociationAttributeWorkflow([CanBeNull] IMileTroEntities context, [CanBeNull] IMileTroEntities altContext) : base(context, altContext) {}
        #endregion Constructors

	    /// <summary>
	    /// Reads the set from EntityContext on every call instead of caching it, so the result
	    /// always follows the context the base currently exposes.
	    /// </summary>
	    protected override IDbSet<EF.ProductAssociationAttribute> GetDbSet() { return EntityContext.ProductAssociationAttributes; }

		#region Can Be Overridden

		/// <summary>
		/// Entity to model auto mapping full.
		/// </summary>
		public override Func<EF.ProductAssociationAttribute, IAttributeModel> MapFromConcreteFull { get { return BaseModelMapper.MapProductAssociationAttributeModelFromEntityFull; } }

		/// <summary>
		/// Entity to model auto mapping lite
		/// </summary>
		public override Func<EF.ProductAssociationAttribute, IAttributeModel> MapFromConcreteLite { get { return BaseModelMapper.MapProductAssociationAttributeModelFromEntityLite; } }

		/// <summary>
		/// Entity to model auto mapping Extra Lite.
		/// </summary>
		public override Func<EF.ProductAssociationAttribute, IAttributeModel> MapFromConcreteList { get { return BaseModelMapper.MapProductAssociationAttributeModelFromEntityList; } }

		#endregion

	}
}
