/*
 * Keeps the rows that link users to groups, on top of a generic workflow base that supplies
 * Create, Update, Delete, Get and the mapping delegates. Adding a member copies that user's
 * last-seen date from the group owner's group named "all". UpdateLastSeenDate stamps the current
 * time on the patient's membership in each group the provider owns. IsMyPatient treats membership
 * in the provider's "all" group as the patient relationship.
 */
#region using

using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Data.Entity;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using MileTro.Interfaces.Workflow;
using MileTro.Mapper;
using MileTro.Models;
using MileTro.DataModel;
using MileTro.Searching;

#endregion

namespace MileTro.Workflow
{
	/// <summary>
	/// User Group workflow.
	/// </summary>
	public class UserGroupWorkflow : WorkflowForBases<IUserGroupModel, IUserGroupSearchModel, IUserGroup, UserGroup>, IUserGroupWorkflow
	{
		/// <summary>
		/// Resolves group owners and checks user types; each constructor sets it once.
		/// </summary>
		IUserWorkflow UserWorkflow { get; }

		#region Relationship Methods

		public bool AddUsertoGroup(int userID, IGroupModel group)
		{
			// An active membership already present makes the call idempotent: it returns true and
			// creates no duplicate.
			UserGroup existing = EntityContext.UserGroups.FilterByActive().FirstOrDefault(ug => ug.UserID == userID && ug.GroupID == group.ID.Value);
			if (existing != null)
			{
				return true;
			}
			var hcp = UserWorkflow.Get(group.UserID.GetValueOrDefault());
			// Finds the owner's active group named "all", whose memberships hold the last-seen
			// date to carry over.
			var allGroup = EntityContext.Groups.FilterByActive().FirstOrDefault(g => g.UserID == hcp.ID && g.Name == "all").CreateGroupModelFromEntityFull();
			if (allGroup.UserGroups != null && allGroup.UserGroups.Any())
			{
				// Expects at most one active membership per user in "all"; SingleOrDefault throws
				// when there are two.
				DateTime? lastSeen = allGroup.UserGroups.SingleOrDefault(ug => ug.Active && ug.UserID == userID)?.LastSeenDate;
				IUserGroupModel u = new UserGroupModel()
				{
					Active = true,
					GroupID = group.ID.Value,
					UserID = userID
				};
				if (lastSeen.HasValue)
                {
					u.LastSeenDate = lastSeen;
				}
				// Success is judged only by Create returning a non-null model.
				var newUG = Create(u);
				return newUG != null;
			}
			else
			{
				// With no memberships in "all" there is nothing to copy, so the new row has no
				// last-seen date.
				IUserGroupModel u = new UserGroupModel()
				{
					Active = true,
					GroupID = group.ID.Value,
					UserID = userID
				};
				var newUG = Create(u);
				return newUG != null;
			}
		}

		public bool RemoveUserFromGroup(int userID, int groupID)
		{
			var existing = EntityContext.UserGroups.FilterByActive().FirstOrDefault(ug => ug.UserID == userID && ug.GroupID == groupID);
			// A missing membership counts as already removed, so the call returns true.
			if (existing == null)
			{
				return true;
			}
			//First remove from Data Source
			var result = Delete(existing.ID);

			return result;
		}

		public List<IUserGroup> GetAllUsersInGroup(int groupID)
		{
			// The filter runs in the database; the rows are then cast to the interface in memory.
			var ug = EntityContext.UserGroups.FilterByActive().Where(g => g.GroupID == groupID).AsEnumerable().Cast<IUserGroup>().ToList();
			return ug;
		}

		public void UpdateLastSeenDate(int hcpID, int patientID)
		{
			var user = UserWorkflow.Get(hcpID);
			// Only users whose type name is exactly "Healthcare Provider" go on; for any other
			// user the call does nothing.
			if (user.Type.Name != "Healthcare Provider")
			{
				return;
			}
			// Memberships are loaded eagerly with the groups; no active filter is applied to the
			// groups themselves.
			var groups = EntityContext.Groups.Include("UserGroups").Where(g => g.UserID == hcpID).ToList();
			foreach (var g in groups)
			{
				var pugModel = g.UserGroups.SingleOrDefault(us => us.Active && us.UserID == patientID);
				if (pugModel == null)
                {
					continue;
                }
				// Each matching membership is updated on its own, so a patient in three of the
				// provider's groups gets three Update calls, each with its own UtcNow.
				var u = MapFromConcreteLite(pugModel);
				u.LastSeenDate = DateTime.UtcNow;
				Update(u);
			}
		}

		/// <summary>
		/// After the base sets the shared fields, copies the user and group keys and the last-seen
		/// date.
		/// </summary>
		protected override void AssignAdditionalProperties(IUserGroup entity, IUserGroupModel model, DateTime timestamp)
		{
			base.AssignAdditionalProperties(entity, model, timestamp);
			entity.UserID = model.UserID;
			entity.GroupID = model.GroupID;
			entity.LastSeenDate = model.LastSeenDate;
		}

		public bool IsMyPatient(int hcpID, int patientID)
		{
			// Counts only active memberships in a group named "all" that the provider owns; the
			// group's own active flag is not checked.
			bool isMyPatient = EntityContext.UserGroups.Any(u => u.Active && u.Group.Name == "all" && u.Group.UserID == hcpID && u.UserID == patientID);
			return isMyPatient;
		}
        #endregion

        #region Constructors
        /// <summary>
        /// Without injection, the user workflow comes from the container.
        /// </summary>
        public UserGroupWorkflow()
        {
            UserWorkflow = RegistryLoader.ContainerInstance.GetInstance<IUserWorkflow>();
        }
        public UserGroupWorkflow(IMileTroEntities context, IUserWorkflow userWorkflow) : base(context)
        {
            UserWorkflow = userWorkflow;
        }
        public UserGroupWorkflow(IMileTroEntities context, IMileTroEntities altContext, IUserWorkflow userWorkflow) : base(context, altContext)
        {
            UserWorkflow = userWorkflow;
        }
        #endregion

        #region Methods
        protected override IDbSet<UserGroup> GetDbSet()
		{
			return EntityContext.UserGroups;
		}
		#endregion

		#region Maps To Concrete
		public override Func<UserGroup, IUserGroupModel> MapFromConcreteFull => BaseModelMapper.MapUserGroupModelFromEntityFull;
		/// <summary>
		/// UpdateLastSeenDate uses this lite mapping before it calls Update.
		/// </summary>
		public override Func<UserGroup, IUserGroupModel> MapFromConcreteLite => BaseModelMapper.MapUserGroupModelFromEntityLite;
		public override Func<UserGroup, IUserGroupModel> MapFromConcreteList => BaseModelMapper.MapUserGroupModelFromEntityList;
		#endregion
	}
}
