/*
 * Binds the generic base workflow to product association entities, with a model type and search
 * model type that belong to associations alone. The class holds no state. It names the entity set
 * through GetDbSet and picks the mapper functions that build full, lite and list models. The base
 * class performs every query and save that uses these pieces.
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
	/// A product association workflow.
	/// </summary>
	public class ProductAssociationWorkflow : WorkflowForBases<IProductAssociationModel, IProductAssociationSearchModel, IProductAssociation, EF.ProductAssociation>, IProductAssociationWorkflow
	{
	    #region Constructors
	    /// <summary>
	    /// The parameterless overload passes no context, so the base class alone decides where its
	    /// data comes from.
	    /// </summary>
	    public ProductAssociationWorkflow() : base() {}
        public ProductAssociationWorkflow([CanBeNull] IMileTroEntities context) : base(context) {}
        /// <summary>
        /// Both contexts go to the base constructor as given, and neither is checked or stored
        /// here.
        /// </summary>
        public ProductAssociationWorkflow([CanBeNull] IMileTroEntities context, [CanBeNull] IMileTroEntities altContext) : base(context, altContext) {}
        #endregion Constructors

	    /// <summary>
	    /// Returns the ProductAssociations set of whatever context EntityContext currently yields,
	    /// and the base class works against this set.
	    /// </summary>
	    protected override IDbSet<EF.ProductAssociation> GetDbSet() { return EntityContext.ProductAssociations; }

		#region Can Be Overridden

		/// <summary>
		/// Entity to model auto mapping full.
		/// </summary>
		public override Func<EF.ProductAssociation, IProductAssociationModel> MapFromConcreteFull { get { return BaseModelMapper.MapProductAssociationModelFromEntityFull; } }

		/// <summary>
		/// Entity to model auto mapping lite
		/// </summary>
		public override Func<EF.ProductAssociation, IProductAssociationModel> MapFromConcreteLite { get { return BaseModelMapper.MapProductAssociationModelFromEntityLite; } }

		/// <summary>
		/// Entity to model auto mapping Extra Lite.
		/// </summary>
		public override Func<EF.ProductAssociation, IProductAssociationModel> MapFromConcreteList { get { return BaseModelMapper.MapProductAssociationModelFromEntityList; } }

		#endregion

	}
}
