namespace MileTro.Workflow
{
	using System;
	using Interfaces.DataModel;
	using Interfaces.Models;
	using Interfaces.Workflow;
	using Mapper;
	using Models;

	/// <summary>
	/// ShipOption
	/// </summary>
	/// <seealso cref="WorkflowForNameableBases{IShipOptionModel, IShipOptionSearchModel, IShipOption, ShipOption}" />
	/// <seealso cref="IShipOptionWorkflow" />
	public class ShipOptionWorkflow : WorkflowForNameableBases<IShipOptionModel, IShipOptionSearchModel, IShipOption, DataModel.ShipOption>, IShipOptionWorkflow
	{
		/// <summary>
		/// Gets the ship carrier method workflow.
		/// </summary>
		/// <value>
		/// The ship carrier method workflow.
		/// </value>
		private IShipCarrierMethodWorkflow ShipCarrierMethodWorkflow { get; }

		/// <summary>
		/// Assigns the additional properties.
		/// </summary>
		/// <param name="entity">The entity.</param>
		/// <param name="model">The model.</param>
		/// <param name="timestamp">The timestamp.</param>
		protected override void AssignAdditionalProperties(IShipOption entity, IShipOptionModel model, DateTime timestamp)
		{
			base.AssignAdditionalProperties(entity, model, timestamp);
			entity.Rate = model.Rate;
			entity.EstimatedDeliveryDate = model.EstimatedDeliveryDate;
			var shipCarrierMethod = ShipCarrierMethodWorkflow.ResolveWithAutoGenerate(model.ShipCarrierMethodID, model.ShipCarrierMethod, true);
			entity.ShipCarrierMethodID = shipCarrierMethod?.ID ?? model.ShipCarrierMethodID;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ShipOptionWorkflow" /> class.
		/// </summary>
		public ShipOptionWorkflow()
			: base()
		{
			ShipCarrierMethodWorkflow = RegistryLoader.ContainerInstance.GetInstance<IShipCarrierMethodWorkflow>();
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ShipOptionWorkflow" /> class.
		/// </summary>
		/// <param name="context">The context.</param>
		/// <param name="shipCarrierMethodWorkflow">The ship carrier method workflow.</param>
		public ShipOptionWorkflow(IMileTroEntities context, IShipCarrierMethodWorkflow shipCarrierMethodWorkflow)
			: base(context)
		{
			ShipCarrierMethodWorkflow = shipCarrierMethodWorkflow;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ShipOptionWorkflow" /> class.
		/// </summary>
		/// <param name="context">The context.</param>
		/// <param name="altContext">The alt context.</param>
		/// <param name="shipCarrierMethodWorkflow">The ship carrier method workflow.</param>
		public ShipOptionWorkflow(IMileTroEntities context, IMileTroEntities altContext, IShipCarrierMethodWorkflow shipCarrierMethodWorkflow)
			: base(context, altContext)
		{
			ShipCarrierMethodWorkflow = shipCarrierMethodWorkflow;
		}

		/// <summary>
		/// Gets the Db Set.
		/// </summary>
		protected override System.Data.Entity.IDbSet<DataModel.ShipOption> GetDbSet()
		{
			return EntityContext.ShipOptions;
		}

		/// <summary>
		/// Gets the Function to Map from a Concrete DataModel to a Full Model
		/// </summary>
		public override Func<DataModel.ShipOption, IShipOptionModel> MapFromConcreteFull => BaseModelMapper.MapShipOptionModelFromEntityFull;

		/// <summary>
		/// Gets the Function to Map from a Concrete DataModel to a Lite Model
		/// </summary>
		public override Func<DataModel.ShipOption, IShipOptionModel> MapFromConcreteLite => BaseModelMapper.MapShipOptionModelFromEntityLite;

		/// <summary>
		/// Gets the Function to Map from a Concrete DataModel to a List Model
		/// </summary>
		public override Func<DataModel.ShipOption, IShipOptionModel> MapFromConcreteList => BaseModelMapper.MapShipOptionModelFromEntityList;
	}
}
