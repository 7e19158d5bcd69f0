using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using MileTro.Interfaces.Workflow;
using MileTro.Mapper;
using System;
using System.Data.Entity;
using StructureMap;
using ShipCarrierMethod = MileTro.DataModel.ShipCarrierMethod;

namespace MileTro.Workflow
{
	/// <summary>
	/// Class ShipCarrierMethodWorkflow.
	/// </summary>
	public class ShipCarrierMethodWorkflow : WorkflowForNameableBases<IShipCarrierMethodModel, IShipCarrierMethodSearchModel, IShipCarrierMethod, ShipCarrierMethod>, IShipCarrierMethodWorkflow
	{
		private IShipCarrierWorkflow ShipCarrierWorkflow { get; }

		/// <summary>
		/// Assigns the additional properties.
		/// </summary>
		/// <param name="entity">The entity.</param>
		/// <param name="model">The model.</param>
		/// <param name="timestamp">The timestamp.</param>
		protected override void AssignAdditionalProperties(IShipCarrierMethod entity, IShipCarrierMethodModel model, DateTime timestamp)
		{
			base.AssignAdditionalProperties(entity, model, timestamp);
			var shipCarrier = ShipCarrierWorkflow.ResolveWithAutoGenerate(model.ShipCarrierID, model.ShipCarrier, true);
			entity.ShipCarrierID = shipCarrier?.ID ?? model.ShipCarrierID;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ShipCarrierMethodWorkflow"/> class.
		/// </summary>
		public ShipCarrierMethodWorkflow()
		{
			ShipCarrierWorkflow = RegistryLoader.ContainerInstance.GetInstance<IShipCarrierWorkflow>();
		}
		/// <summary>
		/// Initializes a new instance of the <see cref="ShipCarrierMethodWorkflow" /> class.
		/// </summary>
		/// <param name="context">The database context.</param>
		/// <param name="shipCarrierWorkflow">The ship carrier workflow.</param>
		public ShipCarrierMethodWorkflow(IMileTroEntities context, IShipCarrierWorkflow shipCarrierWorkflow) : base(context)
		{
			this.ShipCarrierWorkflow = shipCarrierWorkflow;
		}
		/// <summary>
		/// Initializes a new instance of the <see cref="ShipCarrierMethodWorkflow" /> class.
		/// </summary>
		/// <param name="context">The database context.</param>
		/// <param name="altContext">The alternate database context.</param>
		/// <param name="shipCarrierWorkflow">The ship carrier workflow.</param>
		public ShipCarrierMethodWorkflow(IMileTroEntities context, IMileTroEntities altContext, IShipCarrierWorkflow shipCarrierWorkflow) : base(context, altContext)
		{
			this.ShipCarrierWorkflow = shipCarrierWorkflow;
		}

		/// <summary>
		/// Gets the db set.
		/// </summary>
		/// <returns>IDbSet&lt;ShipCarrierMethod&gt;.</returns>
		protected override IDbSet<ShipCarrierMethod> GetDbSet()
		{
			return EntityContext.ShipCarrierMethods;
		}

		/// <summary>
		/// Gets the map from concrete full.
		/// </summary>
		/// <value>The map from concrete full.</value>
		public override Func<ShipCarrierMethod, IShipCarrierMethodModel> MapFromConcreteFull => BaseModelMapper.MapShipCarrierMethodModelFromEntityFull;
		/// <summary>
		/// Gets the map from concrete lite.
		/// </summary>
		/// <value>The map from concrete lite.</value>
		public override Func<ShipCarrierMethod, IShipCarrierMethodModel> MapFromConcreteLite => BaseModelMapper.MapShipCarrierMethodModelFromEntityLite;
		/// <summary>
		/// Gets the map from concrete list.
		/// </summary>
		/// <value>The map from concrete list.</value>
		public override Func<ShipCarrierMethod, IShipCarrierMethodModel> MapFromConcreteList => BaseModelMapper.MapShipCarrierMethodModelFromEntityList;
	}
}
