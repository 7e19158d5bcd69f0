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
	public class CartAttributeWorkflow : WorkflowForBases<IAttributeModel, IAttributeSearchModel, ICartAttribute, CartAttribute>, ICartAttributeWorkflow
	{
		#region Constructors
        /// <summary>
        /// Required by MVC
        /// </summary>
        public CartAttributeWorkflow()
            : base()
		{ }
        /// <summary>
        /// Constructor
        /// </summary>
        public CartAttributeWorkflow(IMileTroEntities context)
            : base(context)
        { }
        /// <summary>
        /// Constructor
        /// </summary>
        public CartAttributeWorkflow(IMileTroEntities context, IMileTroEntities altContext)
            : base(context, altContext)
		{ }
		#endregion
        /// <summary>
        /// Gets the db set for the workflow level.
        /// </summary>
        protected override IDbSet<CartAttribute> GetDbSet()
        {
            return EntityContext.CartAttributes;
        }
        #region Mapping Methods
        /// <summary>
        /// The delegate method to map the concrete to the full section of the model.
        /// </summary>
        public override Func<CartAttribute, IAttributeModel> MapFromConcreteFull
        {
            [DebuggerStepThrough]
            get { return BaseModelMapper.MapCartAttributeModelFromEntityFull; }
        }
        /// <summary>
        /// The delegate method to map the concrete to the lite section of the model.
        /// </summary>
        public override Func<CartAttribute, IAttributeModel> MapFromConcreteLite
        {
            [DebuggerStepThrough]
            get { return BaseModelMapper.MapCartAttributeModelFromEntityLite; }
        }
        /// <summary>
        /// The delegate method to map the concrete to the list section of the model.
        /// </summary>
        public override Func<CartAttribute, IAttributeModel> MapFromConcreteList
        {
            [DebuggerStepThrough]
            get { return BaseModelMapper.MapCartAttributeModelFromEntityList; }
        }
        #endregion
    }
}
