/*
 * Ties ship carriers to the shared contactable-entity workflow. The base class handles contact
 * data and persistence, and this class adds carrier-specific field updates, the ShipCarriers set
 * and three mappers.
 */
using System;
using System.Data.Entity;
using MileTro.Mapper;
using MileTro.DataModel;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using MileTro.Interfaces.Workflow;

namespace MileTro.Workflow
{
	public class ShipCarrierWorkflow : WorkflowForContactableBases<IShipCarrierModel, IShipCarrierSearchModel, IShipCarrier, ShipCarrier>, IShipCarrierWorkflow
	{
		protected override void AssignAdditionalProperties(IShipCarrier entity, IShipCarrierModel model, DateTime timestamp)
		{
			base.AssignAdditionalProperties(entity, model, timestamp);
			// Runs after base assignment and passes the same timestamp in both time positions of
			// the carrier update.
			entity.UpdateShipCarrierFromModel(model, timestamp, timestamp);
		}

		public ShipCarrierWorkflow() { }
		public ShipCarrierWorkflow(IMileTroEntities context) : base(context) { }
		public ShipCarrierWorkflow(IMileTroEntities context, IMileTroEntities altContext) : base(context, altContext) { }
		
		#region Abstract Properties

		/// <summary>
		/// Points the base workflow at the ShipCarriers set for its queries and saves.
		/// </summary>
		protected override IDbSet<ShipCarrier> GetDbSet()
		{
			return EntityContext.ShipCarriers;
		}
		public override Func<ShipCarrier, IShipCarrierModel> MapFromConcreteFull => BaseModelMapper.MapShipCarrierModelFromEntityFull;
		public override Func<ShipCarrier, IShipCarrierModel> MapFromConcreteLite => BaseModelMapper.MapShipCarrierModelFromEntityLite;
		public override Func<ShipCarrier, IShipCarrierModel> MapFromConcreteList => BaseModelMapper.MapShipCarrierModelFromEntityList;
		#endregion //Abstract Properties
	}
}
