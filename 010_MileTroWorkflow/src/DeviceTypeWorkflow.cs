namespace MileTro.Workflow
{
	using MileTro.DataModel;
	using MileTro.Interfaces.DataModel;
	using MileTro.Interfaces.Models;
	using System;
	using System.Data.Entity;

	/// <summary>
	/// Provides actions to manage DeviceTypes.
	/// </summary>
	public class DeviceTypeWorkflow : WorkflowForTypableBases<ITypeModel, ITypeSearchModel, IDeviceType, DeviceType>, Interfaces.Workflow.IDeviceTypeWorkflow
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="DeviceTypeWorkflow" /> class with default context.
		/// </summary>
		public DeviceTypeWorkflow()
			: base()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="DeviceTypeWorkflow" /> class with specified context.
		/// </summary>
		/// <param name="context">The context.</param>
		public DeviceTypeWorkflow(IMileTroEntities context)
			: base(context)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="DeviceTypeWorkflow" /> class with specified context and altContext to use for reads.
		/// </summary>
		/// <param name="context">The context.</param>
		/// <param name="altContext">The alt context.</param>
		public DeviceTypeWorkflow(IMileTroEntities context, IMileTroEntities altContext)
			: base(context, altContext)
		{
		}

		/// <summary>
		/// Gets the database set.
		/// </summary>
		protected override IDbSet<DeviceType> GetDbSet()
		{
			return EntityContext.DeviceTypes;
		}

		/// <summary>
		/// Gets the map from concrete mapping function.
		/// </summary>
		/// <value>
		/// The map from concrete mapping function.
		/// </value>
		public override Func<DeviceType, ITypeModel> MapFromConcreteFull => Mapper.BaseModelMapper.MapDeviceTypeModelFromEntityFull;

		/// <summary>
		/// Gets the map from concrete mapping function.
		/// </summary>
		/// <value>
		/// The map from concrete mapping function.
		/// </value>
		public override Func<DeviceType, ITypeModel> MapFromConcreteLite => Mapper.BaseModelMapper.MapDeviceTypeModelFromEntityLite;

		/// <summary>
		/// Gets the map from concrete mapping function.
		/// </summary>
		/// <value>
		/// The map from concrete mapping function.
		/// </value>
		public override Func<DeviceType, ITypeModel> MapFromConcreteList => Mapper.BaseModelMapper.MapDeviceTypeModelFromEntityList;
	}
}
