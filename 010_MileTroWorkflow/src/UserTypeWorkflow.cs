/*
 * Handles user types, adding administrator and customer flags to the shared typable base. The two
 * flags are copied onto entities when they are saved, and either flag can narrow a search.
 */
#region using

using System;
using System.Linq;
using System.Linq.Expressions;
using System.Data.Entity;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using MileTro.Interfaces.Workflow;
using MileTro.Mapper;
using MileTro.Models;
using MileTro.DataModel;

#endregion

namespace MileTro.Workflow
{
	/// <summary>
	/// User Type workflow.
	/// </summary>
	public class UserTypeWorkflow : WorkflowForTypableBases<IUserTypeModel, IUserTypeSearchModel, IUserType, UserType>, IUserTypeWorkflow
	{
		/// <summary>
		/// Default Constructor.
		/// </summary>
		public UserTypeWorkflow() { }

		/// <summary>
		/// Inject a data context for use by the workflow.
		/// </summary>
		/// <param name="context"></param>
		public UserTypeWorkflow(IMileTroEntities context) : base(context) { }

		/// <summary>
		/// Inject a data context and an alt data context for use by the workflow.
		/// </summary>
		/// <param name="context"></param>
		public UserTypeWorkflow(IMileTroEntities context, IMileTroEntities altContext) : base(context, altContext) { }

		/// <summary>
		/// After the base sets the shared fields, copies both flags from the model.
		/// </summary>
		protected override void AssignAdditionalProperties(IUserType entity, IUserTypeModel model, DateTime timestamp)
		{
			base.AssignAdditionalProperties(entity, model, timestamp);
			entity.IsAdministrator = model.IsAdministrator;
			entity.IsCustomer = model.IsCustomer;
		}

		protected override IQueryable<UserType> FilterQueryByModelExtension(IQueryable<UserType> query, IUserTypeSearchModel search)
		{
			// A null flag adds no condition. For example, IsAdministrator true with IsCustomer
			// null returns every administrator type, whatever its customer flag.
			bool? isAdministrator = search.IsAdministrator, isCustomer = search.IsCustomer;
			return base.FilterQueryByModelExtension(query, search).Where(x => (isAdministrator == null || x.IsAdministrator == isAdministrator) && (isCustomer == null || x.IsCustomer == isCustomer));
		}

		/// <summary>
		/// Gives the base workflow the UserTypes set for its queries and saves.
		/// </summary>
		protected override IDbSet<UserType> GetDbSet()
		{
			return EntityContext.UserTypes;
		}

		#region Maps To Concrete
		public override Func<UserType, IUserTypeModel> MapFromConcreteFull => BaseModelMapper.MapUserTypeModelFromEntityFull;
		public override Func<UserType, IUserTypeModel> MapFromConcreteLite => BaseModelMapper.MapUserTypeModelFromEntityLite;
		public override Func<UserType, IUserTypeModel> MapFromConcreteList => BaseModelMapper.MapUserTypeModelFromEntityList;
		#endregion
	}
}
