namespace MileTro.Workflow
{
	using MileTro.DataModel;
	using MileTro.Interfaces.DataModel;
	using MileTro.Interfaces.Models;
	using System;
	using System.Data.Entity;

	/// <summary>
	/// Provides actions to manage UserAttributes.
	/// </summary>
	public class UserAttributeWorkflow : WorkflowForBases<IAttributeModel, IAttributeSearchModel, IUserAttribute, UserAttribute>, Interfaces.Workflow.IUserAttributeWorkflow
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="UserAttributeWorkflow" /> class with default context.
		/// </summary>
		public UserAttributeWorkflow()
			: base()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="UserAttributeWorkflow" /> class with specified context.
		/// </summary>
		/// <param name="context">The context.</param>
		public UserAttributeWorkflow(IMileTroEntities context)
			: base(context)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="UserAttributeWorkflow" /> class with specified context and altContext to use for reads.
		/// </summary>
		/// <param name="context">The context.</param>
		/// <param name="altContext">The alt context.</param>
		public UserAttributeWorkflow(IMileTroEntities context, IMileTroEntities altContext)
			: base(context, altContext)
		{
		}

		/// <summary>
		/// Gets the database set.
		/// </summary>
		protected override IDbSet<UserAttribute> GetDbSet()
		{
			return EntityContext.UserAttributes;
		}

		/// <summary>
		/// Gets the map from concrete mapping function.
		/// </summary>
		/// <value>
		/// The map from concrete mapping function.
		/// </value>
		public override Func<UserAttribute, IAttributeModel> MapFromConcreteFull => Mapper.BaseModelMapper.MapUserAttributeModelFromEntityFull;

		/// <summary>
		/// Gets the map from concrete mapping function.
		/// </summary>
		/// <value>
		/// The map from concrete mapping function.
		/// </value>
		public override Func<UserAttribute, IAttributeModel> MapFromConcreteLite => Mapper.BaseModelMapper.MapUserAttributeModelFromEntityLite;

		/// <summary>
		/// Gets the map from concrete mapping function.
		/// </summary>
		/// <value>
		/// The map from concrete mapping function.
		/// </value>
		public override Func<UserAttribute, IAttributeModel> MapFromConcreteList => Mapper.BaseModelMapper.MapUserAttributeModelFromEntityList;
	}
}
