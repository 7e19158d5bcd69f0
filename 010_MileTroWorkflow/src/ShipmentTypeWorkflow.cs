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
	public class ShipmentTypeWorkflow : WorkflowForTypableBases<ITypeModel, ITypeSearchModel, IShipmentType, ShipmentType>, IShipmentTypeWorkflow
	{
		#region Constructors
        /// <summary>
        /// Required by MVC
        /// </summary>
        public ShipmentTypeWorkflow()
            : base()
		{ }
        /// <summary>
        /// Constructor
        /// </summary>
        public ShipmentTypeWorkflow(IMileTroEntities context)
            : base(context)
        { }
        /// <summary>
        /// Constructor
        /// </summary>
        public ShipmentTypeWorkflow(IMileTroEntities context, IMileTroEntities altContext)
            : base(context, altContext)
		{ }
		#endregion
        /// <summary>
        /// Gets the db set for the workflow level.
        /// </summary>
        protected override IDbSet<ShipmentType> GetDbSet()
        {
            return EntityContext.ShipmentTypes;
        }
        #region Mapping Methods
        /// <summary>
        /// The delegate method to map the concrete to the full section of the model.
        /// </summary>
        public override Func<ShipmentType, ITypeModel> MapFromConcreteFull
        {
            [DebuggerStepThrough]
            get { return BaseModelMapper.MapShipmentTypeModelFromEntityFull; }
        }
        /// <summary>
        /// The delegate method to map the concrete to the lite section of the model.
        /// </summary>
        public override Func<ShipmentType, ITypeModel> MapFromConcreteLite
        {
            [DebuggerStepThrough]
            get { return BaseModelMapper.MapShipmentTypeModelFromEntityLite; }
        }
        /// <summary>
        /// The delegate method to map the concrete to the list section of the model.
        /// </summary>
        public override Func<ShipmentType, ITypeModel> MapFromConcreteList
        {
            [DebuggerStepThrough]
            get { return BaseModelMapper.MapShipmentTypeModelFromEntityList; }
        }
        #endregion
    }
}
