#region Imports

using System;
using System.Data.Entity;
using System.Linq;
using MileTro.DataModel;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using MileTro.Interfaces.Workflow;
using MileTro.Mapper;
using StructureMap;

#endregion

namespace MileTro.Workflow
{
    /// <summary>
    /// The device workflow.
    /// </summary>
    public partial class DeviceWorkflow
        : WorkflowForBases<IDeviceModel, IDeviceSearchModel, IDevice, Device>, IDeviceWorkflow
    {
        #region Constructores

        /// <summary>
        /// Initializes a new instance of the <see cref="DeviceWorkflow"/> class.
        /// </summary>
        public DeviceWorkflow()
        {
            DeviceReadingTypeWorkflow = RegistryLoader.ContainerInstance.GetInstance<IDeviceReadingTypeWorkflow>();
            DeviceTypeWorkflow = RegistryLoader.ContainerInstance.GetInstance<IDeviceTypeWorkflow>();
            UserWorkflow = RegistryLoader.ContainerInstance.GetInstance<IUserWorkflow>();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DeviceWorkflow" /> class.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="deviceReadingTypeWorkflow">Item type workflow</param>
        /// <param name="deviceTypeWorkflow">Device type workflow</param>
        public DeviceWorkflow(IMileTroEntities context, IDeviceReadingTypeWorkflow deviceReadingTypeWorkflow, IDeviceTypeWorkflow deviceTypeWorkflow, IUserWorkflow userWorkflow)
            : base(context)
        {
            DeviceReadingTypeWorkflow = deviceReadingTypeWorkflow;
            DeviceTypeWorkflow = deviceTypeWorkflow;
            UserWorkflow = userWorkflow;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DeviceWorkflow" /> class.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="altContext">The alternate context.</param>
        /// <param name="deviceReadingTypeWorkflow">Item type workflow</param>
        /// <param name="deviceTypeWorkflow">Device type workflow</param>
        public DeviceWorkflow(IMileTroEntities context, IMileTroEntities altContext, IDeviceReadingTypeWorkflow deviceReadingTypeWorkflow, IDeviceTypeWorkflow deviceTypeWorkflow, IUserWorkflow userWorkflow)
            : base(context, altContext)
        {
            DeviceReadingTypeWorkflow = deviceReadingTypeWorkflow;
            DeviceTypeWorkflow = deviceTypeWorkflow;
            UserWorkflow = userWorkflow;
        }
        #endregion

        #region Methods

        /// <summary>
        /// Gets the dbset for this type from the context.
        /// </summary>
        /// <returns>
        /// The <see cref="IDbSet{TEntity}"/>.
        /// </returns>
        protected override IDbSet<Device> GetDbSet()
        {
            return (EntityContext.Devices);
        }

        #endregion

        #region Mapping

        /// <summary>
        /// Gets the function to map from the concrete device to the interface.
        /// </summary>
        public override Func<Device, IDeviceModel> MapFromConcreteFull => BaseModelMapper.MapDeviceModelFromEntityFull;

        /// <summary>
        /// Gets the function to map from the concrete device to the interface.
        /// </summary>
        public override Func<Device, IDeviceModel> MapFromConcreteLite => BaseModelMapper.MapDeviceModelFromEntityLite;

        /// <summary>
        /// Gets the function to map from the concrete device to the interface.
        /// </summary>
        public override Func<Device, IDeviceModel> MapFromConcreteList => BaseModelMapper.MapDeviceModelFromEntityList;

        #endregion
    }
}
