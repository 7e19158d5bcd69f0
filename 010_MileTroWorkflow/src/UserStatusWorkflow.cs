namespace MileTro.Workflow
{
	using MileTro.DataModel;
	using MileTro.Interfaces.DataModel;
	using MileTro.Interfaces.Models;
	using System;
	using System.Data.Entity;

	/// <summary>
	/// Provides actions to manage UserStatuses.
	/// </summary>
	public class UserStatusWorkflow : WorkflowForStatusableBases<IStatusModel, IStatusSearchModel, IUserStatus, UserStatus>, Interfaces.Workflow.IUserStatusWorkflow
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="UserStatusWorkflow" /> class with default context.
		/// </summary>
		public UserStatusWorkflow()
			: base()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="UserStatusWorkflow" /> class with specified context.
		/// </summary>
		/// <param name="context">The context.</param>
		public UserStatusWorkflow(IMileTroEntities context)
			: base(context)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="UserStatusWorkflow" /> class with specified context and altContext to use for reads.
		/// </summary>
		/// <param name="context">The context.</param>
		/// <param name="altContext">The alt context.</param>
		public UserStatusWorkflow(IMileTroEntities context, IMileTroEntities altContext)
			: base(context, altContext)
		{
		}

		/// <summary>
		/// Gets the database set.
		/// </summary>
		protected override IDbSet<UserStatus> GetDbSet()
		{
			return EntityContext.UserStatuses;
		}

		/// <summary>
		/// Gets the map from concrete mapping function.
		/// </summary>
		/// <value>
		/// The map from concrete mapping function.
		/// </value>
		public override Func<UserStatus, IStatusModel> MapFromConcreteFull => Mapper.BaseModelMapper.MapUserStatusModelFromEntityFull;

		/// <summary>
		/// Gets the map from concrete mapping function.
		/// </summary>
		/// <value>
		/// The map from concrete mapping function.
		/// </value>
		public override Func<UserStatus, IStatusModel> MapFromConcreteLite => Mapper.BaseModelMapper.MapUserStatusModelFromEntityLite;

		/// <summary>
		/// Gets the map from concrete mapping function.
		/// </summary>
		/// <value>
		/// The map from concrete mapping function.
		/// </value>
		public override Func<UserStatus, IStatusModel> MapFromConcreteList => Mapper.BaseModelMapper.MapUserStatusModelFromEntityList;
	}
}
