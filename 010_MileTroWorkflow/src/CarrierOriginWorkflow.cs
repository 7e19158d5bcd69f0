/*
 * Connects carrier origin records to the generic base workflow through overrides. GetDbSet picks
 * the CarrierOrigins set of the entity context, and three properties name the BaseModelMapper
 * functions that turn a CarrierOrigin entity into an ICarrierOriginModel at full, lite and list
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
	public class CarrierOriginWorkflow
		: WorkflowForBases<ICarrierOriginModel, ICarrierOriginSearchModel, ICarrierOrigin, CarrierOrigin>, ICarrierOriginWorkflow
	{
		/// <summary>
		/// The constructors only pass their contexts on to the base. The parameterless one passes
		/// none, and the two-context one hands over both unchanged.
		/// </summary>
		public CarrierOriginWorkflow()
			: base() { }
		public CarrierOriginWorkflow(IMileTroEntities context)
			: base(context) { }
		public CarrierOriginWorkflow(IMileTroEntities context, IMileTroEntities altContext)
			: base(context, altContext) { }

		/// <summary>
		/// EntityContext is read on every call, so the set comes from whatever context that
		/// property holds when it is asked for.
		/// </summary>
		protected override IDbSet<CarrierOrigin> GetDbSet()
		{
			return EntityContext.CarrierOrigins;
		}

		/// <summary>
		/// The mapper methods must accept a CarrierOrigin and return an ICarrierOriginModel to fit
		/// these delegate types.
		/// </summary>
		public override Func<CarrierOrigin, ICarrierOriginModel> MapFromConcreteFull { get { return BaseModelMapper.MapCarrierOriginModelFromEntityFull; } }
		public override Func<CarrierOrigin, ICarrierOriginModel> MapFromConcreteLite { get { return BaseModelMapper.MapCarrierOriginModelFromEntityLite; } }
		public override Func<CarrierOrigin, ICarrierOriginModel> MapFromConcreteList { get { return BaseModelMapper.MapCarrierOriginModelFromEntityList; } }

	}
}
