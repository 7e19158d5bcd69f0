using System;
using System.Data.Entity;
using System.Diagnostics;
using MileTro.DataModel;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using MileTro.Interfaces.Workflow;
using MileTro.Mapper;

namespace MileTro.Workflow
{
	public class CartItemVariationWorkflow : WorkflowForBases<ISalesItemVariationModel, ISalesItemVariationSearchModel, ICartItemVariation, CartItemVariation>, ICartItemVariationWorkflow
	{
		#region Constructors
        /// <summary>
        /// Required by MVC
        /// </summary>
        public CartItemVariationWorkflow()
            : base()
		{ }
        /// <summary>
        /// Constructor
        /// </summary>
        public CartItemVariationWorkflow(IMileTroEntities context)
            : base(context)
        { }
        /// <summary>
        /// Constructor
        /// </summary>
        public CartItemVariationWorkflow(IMileTroEntities context, IMileTroEntities altContext)
            : base(context, altContext)
		{ }
		#endregion
        /// <summary>
        /// Gets the db set for the workflow level.
        /// </summary>
        protected override IDbSet<CartItemVariation> GetDbSet()
        {
            return EntityContext.CartItemVariations;
        }
        #region Mapping Methods
        /// <summary>
        /// The delegate method to map the concrete to the full section of the model.
        /// </summary>
        public override Func<CartItemVariation, ISalesItemVariationModel> MapFromConcreteFull
        {
            [DebuggerStepThrough]
            get { return BaseModelMapper.MapCartItemVariationModelFromEntityFull; }
        }
        /// <summary>
        /// The delegate method to map the concrete to the lite section of the model.
        /// </summary>
        public override Func<CartItemVariation, ISalesItemVariationModel> MapFromConcreteLite
        {
            [DebuggerStepThrough]
            get { return BaseModelMapper.MapCartItemVariationModelFromEntityLite; }
        }
        /// <summary>
        /// The delegate method to map the concrete to the list section of the model.
        /// </summary>
        public override Func<CartItemVariation, ISalesItemVariationModel> MapFromConcreteList
        {
            [DebuggerStepThrough]
            get { return BaseModelMapper.MapCartItemVariationModelFromEntityList; }
        }
        #endregion
    }
}
