using System;
using System.Collections.Generic;
using System.Linq;
using MileTro.DataModel;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using MileTro.Interfaces.Workflow;
using MileTro.Mapper;
using MileTro.Searching;

using EntityFramework = System.Data.Entity;

namespace MileTro.Workflow
{
    /// <summary>
    /// Used to perform all of the recall notices actions that the API will perform.
    /// </summary>
    /// <seealso cref="WorkflowForNameableBases{TModel, TSearchModel, TEntityInterface, TConcrete}" />
    /// <seealso cref="IRecallNoticeWorkflow" />
    /// <seealso cref="IWorkflowForNameableBases{TModel, TSearchModel, TEntityInterface, TConcrete}" />
    public partial class RecallNoticeWorkflow : WorkflowForNameableBases<IRecallNoticeModel, IRecallNoticeSearchModel, IRecallNotice, RecallNotice>, IRecallNoticeWorkflow
    {
        /// <summary>
        /// Assigns the additional properties.
        /// </summary>
        /// <param name="entity">The entity.</param>
        /// <param name="model">The model.</param>
        /// <param name="timestamp">The timestamp.</param>
        /// <returns>System.Void.</returns>
        protected override void AssignAdditionalProperties(IRecallNotice entity, IRecallNoticeModel model, DateTime timestamp)
        {
            base.AssignAdditionalProperties(entity, model, timestamp);
            BaseModelMapper.UpdateRecallNoticeFromModel(entity, model, timestamp, timestamp);
            AssociateRecallNoticeProductsWorkflow.AssociateObjects(entity, model, timestamp);
        }

        /// <summary>
        /// Gets the active recall notices that match the search, newest first.
        /// </summary>
        public List<IRecallNoticeModel> GetForConnect(IRecallNoticeSearchModel searchModel)
        {
            return FilterQueryByModelExtension(GetDbSet().FilterByActive(), searchModel)
                .OrderByDescending(x => x.CreatedDate)
                .ToList()
                .Select(MapFromConcreteLite)
                .ToList();
        }
    }

	/// <summary>
	/// Used to run actions that meet the API needs.
	/// </summary>
	/// <seealso cref="IRecallNoticeWorkflow" />
	public partial class RecallNoticeWorkflow
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RecallNoticeWorkflow"/> class.
        /// </summary>
        public RecallNoticeWorkflow()
        {
            AssociateRecallNoticeProductsWorkflow = RegistryLoader.ContainerInstance.GetInstance<IAssociateRecallNoticeProductsWorkflow>();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RecallNoticeWorkflow"/> class.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="associateRecallNoticeProductsWorkflow">The associate recall notice products workflow.</param>
        public RecallNoticeWorkflow(IMileTroEntities context, IAssociateRecallNoticeProductsWorkflow associateRecallNoticeProductsWorkflow) : base(context)
        {
            AssociateRecallNoticeProductsWorkflow = associateRecallNoticeProductsWorkflow;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RecallNoticeWorkflow"/> class.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="altContext">The alt context.</param>
        /// <param name="associateRecallNoticeProductsWorkflow">The associate recall notice products workflow.</param>
        public RecallNoticeWorkflow(IMileTroEntities context, IMileTroEntities altContext, IAssociateRecallNoticeProductsWorkflow associateRecallNoticeProductsWorkflow) : base(context, altContext)
        {
            AssociateRecallNoticeProductsWorkflow = associateRecallNoticeProductsWorkflow;
        }

        private IAssociateRecallNoticeProductsWorkflow AssociateRecallNoticeProductsWorkflow { get; }

        /// <summary>
        /// Gets the database set.
        /// </summary>
        /// <returns>EntityFramework.IDbSet&lt;RecallNotice&gt;.</returns>
        protected override EntityFramework.IDbSet<RecallNotice> GetDbSet()
        {
            return EntityContext.RecallNotices;
        }
    }

	/// <summary>
	/// Used to run actions that meet the API needs.
	/// </summary>
	/// <seealso cref="IRecallNoticeWorkflow" />
	public partial class RecallNoticeWorkflow
    {
        /// <summary>
        /// Gets the map from DataModel to this entity full properties method
        /// </summary>
        public override Func<RecallNotice, IRecallNoticeModel> MapFromConcreteFull => BaseModelMapper.MapRecallNoticeModelFromEntityFull;

        /// <summary>
        /// Gets the map from DataModel to this entity lite properties method
        /// </summary>
        public override Func<RecallNotice, IRecallNoticeModel> MapFromConcreteLite => BaseModelMapper.MapRecallNoticeModelFromEntityLite;

        /// <summary>
        /// Gets the map from DataModel to this entity list properties method
        /// </summary>
        public override Func<RecallNotice, IRecallNoticeModel> MapFromConcreteList => BaseModelMapper.MapRecallNoticeModelFromEntityList;
    }
}
