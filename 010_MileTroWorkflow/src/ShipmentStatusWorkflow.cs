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
	public class ShipmentStatusWorkflow : WorkflowForStatusableBases<IStatusModel, IStatusSearchModel, IShipmentStatus, ShipmentStatus>, IShipmentStatusWorkflow
	{
		#region Constructors
        /// <summary>
        /// Required by MVC
        /// </summary>
        public ShipmentStatusWorkflow()
            : base()
		{ }
        /// <summary>
        /// Constructor
        /// </summary>
        public ShipmentStatusWorkflow(IMileTroEntities context)
            : base(context)
        { }
        /// <summary>
        /// Constructor
        /// </summary>
        public ShipmentStatusWorkflow(IMileTroEntities context, IMileTroEntities altContext)
            : base(context, altContext)
		{ }
		#endregion
        /// <summary>
        /// Gets the db set for the workflow level.
        /// </summary>
        protected override IDbSet<ShipmentStatus> GetDbSet()
        {
            return EntityContext.ShipmentStatuses;
        }
        #region Mapping Methods
        /// <summary>
        /// The delegate method to map the concrete to the full section of the model.
        /// </summary>
        public override Func<ShipmentStatus, IStatusModel> MapFromConcreteFull
        {
            [DebuggerStepThrough]
            get { return BaseModelMapper.MapShipmentStatusModelFromEntityFull; }
        }
        /// <summary>
        /// The delegate method to map the concrete to the lite section of the model.
        /// </summary>
        public override Func<ShipmentStatus, IStatusModel> MapFromConcreteLite
        {
            [DebuggerStepThrough]
            get { return BaseModelMapper.MapShipmentStatusModelFromEntityLite; }
        }
        /// <summary>
        /// The delegate method to map the concrete to the list section of the model.
        /// </summary>
        public override Func<ShipmentStatus, IStatusModel> MapFromConcreteList
        {
            [DebuggerStepThrough]
            get { return BaseModelMapper.MapShipmentStatusModelFromEntityList; }
        }
        #endregion
    }
}
