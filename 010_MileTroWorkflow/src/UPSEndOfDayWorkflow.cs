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
	public class UPSEndOfDayWorkflow : WorkflowForBases<IUPSEndOfDayModel, IUPSEndOfDaySearchModel, IUPSEndOfDay, UPSEndOfDay>, IUPSEndOfDayWorkflow
	{
		#region Constructors
        /// <summary>
        /// Required by MVC
        /// </summary>
        public UPSEndOfDayWorkflow()
            : base()
		{ }
        /// <summary>
        /// Constructor
        /// </summary>
        public UPSEndOfDayWorkflow(IMileTroEntities context)
            : base(context)
        { }
        /// <summary>
        /// Constructor
        /// </summary>
        public UPSEndOfDayWorkflow(IMileTroEntities context, IMileTroEntities altContext)
            : base(context, altContext)
		{ }
		#endregion
        /// <summary>
        /// Gets the db set for the workflow level.
        /// </summary>
        protected override IDbSet<UPSEndOfDay> GetDbSet()
        {
            return EntityContext.UPSEndOfDays;
        }
        #region Mapping Methods
        /// <summary>
        /// The delegate method to map the concrete to the full section of the model.
        /// </summary>
        public override Func<UPSEndOfDay, IUPSEndOfDayModel> MapFromConcreteFull
        {
            [DebuggerStepThrough]
            get { return BaseModelMapper.MapUPSEndOfDayModelFromEntityFull; }
        }
        /// <summary>
        /// The delegate method to map the concrete to the lite section of the model.
        /// </summary>
        public override Func<UPSEndOfDay, IUPSEndOfDayModel> MapFromConcreteLite
        {
            [DebuggerStepThrough]
            get { return BaseModelMapper.MapUPSEndOfDayModelFromEntityLite; }
        }
        /// <summary>
        /// The delegate method to map the concrete to the list section of the model.
        /// </summary>
        public override Func<UPSEndOfDay, IUPSEndOfDayModel> MapFromConcreteList
        {
            [DebuggerStepThrough]
            get { return BaseModelMapper.MapUPSEndOfDayModelFromEntityList; }
        }
        #endregion
    }
}
