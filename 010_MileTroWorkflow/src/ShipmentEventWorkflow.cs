/*
 * Connects shipment event records to the generic base workflow through overrides. GetDbSet picks
 * the ShipmentEvents set of the entity context, and three properties name the BaseModelMapper
 * functions that turn a ShipmentEvent entity into an IShipmentEventModel at full, lite and list
 * detail.
 */
using MileTro.DataModel;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using MileTro.Interfaces.Providers;
using MileTro.Interfaces.Workflow;
using MileTro.Mapper;
using System;
using System.Data.Entity;

namespace MileTro.Workflow
{
	public class ShipmentEventWorkflow
		: WorkflowForBases<IShipmentEventModel, IShipmentEventSearchModel, IShipmentEvent, ShipmentEvent>, IShipmentEventWorkflow
	{
		/// <summary>
		/// The constructors only pass their contexts on to the base. The parameterless one passes
		/// none, and the two-context one hands over both unchanged.
		/// </summary>
		public ShipmentEventWorkflow()
			: base() { }
		public ShipmentEventWorkflow(IMileTroEntities context)
			: base(context) { }
		public ShipmentEventWorkflow(IMileTroEntities context, IMileTroEntities altContext)
			: base(context, altContext) { }

		/// <summary>
		/// EntityContext is read on every call rather than stored in this class.
		/// </summary>
		protected override IDbSet<ShipmentEvent> GetDbSet()
		{
			return EntityContext.ShipmentEvents;
		}

		/// <summary>
		/// The mapper methods must accept a ShipmentEvent and return an IShipmentEventModel to fit
		/// these delegate types.
		/// </summary>
		public override Func<ShipmentEvent, IShipmentEventModel> MapFromConcreteFull { get { return BaseModelMapper.MapShipmentEventModelFromEntityFull; } }
		public override Func<ShipmentEvent, IShipmentEventModel> MapFromConcreteLite { get { return BaseModelMapper.MapShipmentEventModelFromEntityLite; } }
		public override Func<ShipmentEvent, IShipmentEventModel> MapFromConcreteList { get { return BaseModelMapper.MapShipmentEventModelFromEntityList; } }
	}
}
