namespace MileTro.Workflow
{
	using DataModel;
	using Interfaces.DataModel;
	using Interfaces.Models;
	using Interfaces.Workflow;
	using Mapper;
	using System;
	using System.Data.Entity;
	using System.Linq;

	/// <summary>Ship Via workflow methods.</summary>
	public class ShipViaWorkflow
	: WorkflowForBases<IShipViaModel, IShipViaSearchModel, IShipVia, ShipVia>
	, IShipViaWorkflow
	{
		/// <summary>Initializes a new instance of the <see cref="ShipViaWorkflow"/> class.</summary>
		public ShipViaWorkflow()
		{
			ShipCarrierWorkflow = RegistryLoader.ContainerInstance.GetInstance<IShipCarrierWorkflow>();
		}

		/// <summary>Initializes a new instance of the <see cref="ShipViaWorkflow"/> class.</summary>
		/// <param name="context">The context.</param>
		/// <param name="shipCarrierWorkflow">The ship carrier workflow.</param>
		public ShipViaWorkflow(IMileTroEntities context, IShipCarrierWorkflow shipCarrierWorkflow)
		: base(context)
		{
			ShipCarrierWorkflow = shipCarrierWorkflow;
		}

		/// <summary>Initializes a new instance of the <see cref="ShipViaWorkflow" /> class.</summary>
		/// <param name="context">The context.</param>
		/// <param name="altContext">The alt context.</param>
		/// <param name="shipCarrierWorkflow">The ship carrier workflow.</param>
		public ShipViaWorkflow(IMileTroEntities context, IMileTroEntities altContext, IShipCarrierWorkflow shipCarrierWorkflow)
		: base(context, altContext)
		{
			ShipCarrierWorkflow = shipCarrierWorkflow;
		}

		/// <summary>Gets the database set of ship vias.</summary>
		/// <returns>IDbSet{ShipVia}.</returns>
		protected override IDbSet<ShipVia> GetDbSet()
			=> EntityContext.ShipVias;

		/// <summary>A Func to assign a mapping from a ShipVia to a concrete IShipViaModel Full implementation.</summary>
		public override Func<ShipVia, IShipViaModel> MapFromConcreteFull
			=> BaseModelMapper.MapShipViaModelFromEntityFull;

		/// <summary>A Func to assign a mapping from a ShipVia to a concrete IShipViaModel Lite implementation.</summary>
		public override Func<ShipVia, IShipViaModel> MapFromConcreteLite
			=> BaseModelMapper.MapShipViaModelFromEntityLite;

		/// <summary>A Func to assign a mapping from a ShipVia to a concrete IShipViaModel List implementation.</summary>
		public override Func<ShipVia, IShipViaModel> MapFromConcreteList
			=> BaseModelMapper.MapShipViaModelFromEntityList;

		private IShipCarrierWorkflow ShipCarrierWorkflow { get; }

		/// <summary>Narrows the base search by the account number, when given.</summary>
		protected override IQueryable<ShipVia> FilterQueryByModelExtension(IQueryable<ShipVia> query, IShipViaSearchModel search)
		{
			var accountNumber = search.AccountNumber;
			return base.FilterQueryByModelExtension(query, search).Where(x => string.IsNullOrEmpty(accountNumber) || x.AccountNumber == accountNumber);
		}

		/// <summary>Assigns additional properties on the EntityModel before it is updated/created.</summary>
		/// <param name="entity">The entity.</param>
		/// <param name="model">The model.</param>
		/// <param name="timestamp">The created/modified timestamp to be applied to any related entities updated or added within.</param>
		protected override void AssignAdditionalProperties(IShipVia entity, IShipViaModel model, DateTime timestamp)
		{
			base.AssignAdditionalProperties(entity, model, timestamp);
			entity.AccountNumber = model.AccountNumber;
			entity.Notes = model.Notes;
			var existingShipCarrier = ShipCarrierWorkflow.Resolve(model.ShipCarrierID, model.ShipCarrier?.CustomKey, model.ShipCarrier?.Name);
			entity.ShipCarrierID = existingShipCarrier?.ID ?? model.ShipCarrierID;
		}
	}
}
