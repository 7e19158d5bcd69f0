namespace MileTro.Workflow
{
	using MileTro.DataModel;
	using MileTro.Interfaces.DataModel;
	using MileTro.Interfaces.Models;
	using System;
	using System.Data.Entity;

	/// <summary>
	/// Provides actions to manage DeviceReadingTypes.
	/// </summary>
	public class DeviceReadingTypeWorkflow : WorkflowForTypableBases<IDeviceReadingTypeModel, IDeviceReadingTypeSearchModel, IDeviceReadingType, DeviceReadingType>, Interfaces.Workflow.IDeviceReadingTypeWorkflow
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="DeviceReadingTypeWorkflow" /> class with default context.
		/// </summary>
		public DeviceReadingTypeWorkflow()
			: base()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="DeviceReadingTypeWorkflow" /> class with specified context.
		/// </summary>
		/// <param name="context">The context.</param>
		public DeviceReadingTypeWorkflow(IMileTroEntities context)
			: base(context)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="DeviceReadingTypeWorkflow" /> class with specified context and altContext to use for reads.
		/// </summary>
		/// <param name="context">The context.</param>
		/// <param name="altContext">The alt context.</param>
		public DeviceReadingTypeWorkflow(IMileTroEntities context, IMileTroEntities altContext)
			: base(context, altContext)
		{
		}

		/// <summary>
		/// Gets the database set.
		/// </summary>
		protected override IDbSet<DeviceReadingType> GetDbSet()
		{
			return EntityContext.DeviceReadingTypes;
		}

		/// <summary>
		/// Gets the map from concrete mapping function.
		/// </summary>
		/// <value>
		/// The map from concrete mapping function.
		/// </value>
		public override Func<DeviceReadingType, IDeviceReadingTypeModel> MapFromConcreteFull => Mapper.BaseModelMapper.MapDeviceReadingTypeModelFromEntityFull;

		/// <summary>
		/// Gets the map from concrete mapping function.
		/// </summary>
		/// <value>
		/// The map from concrete mapping function.
		/// </value>
		public override Func<DeviceReadingType, IDeviceReadingTypeModel> MapFromConcreteLite => Mapper.BaseModelMapper.MapDeviceReadingTypeModelFromEntityLite;

		/// <summary>
		/// Gets the map from concrete mapping function.
		/// </summary>
		/// <value>
		/// The map from concrete mapping function.
		/// </value>
		public override Func<DeviceReadingType, IDeviceReadingTypeModel> MapFromConcreteList => Mapper.BaseModelMapper.MapDeviceReadingTypeModelFromEntityList;

		/// <summary>
		/// Copies the reading type's value after the typable fields.
		/// </summary>
		protected override void AssignAdditionalProperties(IDeviceReadingType entity, IDeviceReadingTypeModel model, DateTime timestamp)
		{
			base.AssignAdditionalProperties(entity, model, timestamp);
			entity.Value = model.Value;
		}
	}
}
