/*
 * Declares the user group workflow contract from the shared list, map, cache, get, create/update,
 * deactivate, reactivate and delete base contracts. It adds membership operations and queries
 * between two ids.
 */
using MileTro.DataModel;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using System.Collections.Generic;

namespace MileTro.Interfaces.Workflow
{
	public interface IUserGroupWorkflow
		: IWorkflowForBases<IUserGroupModel, IUserGroupSearchModel, IUserGroup, UserGroup>
		, IWorkflowBaseHasAll<IUserGroupModel, IUserGroupSearchModel, IUserGroup, UserGroup>
		, IWorkflowBaseHasMaps<UserGroup, IUserGroupModel>
		, IWorkflowHasCache<IUserGroupModel>
		, IWorkflowBaseHasGet<IUserGroupModel, IUserGroupSearchModel>
		, IWorkflowBaseHasCreateUpdate<IUserGroupModel>
		, IWorkflowBaseHasDeactivate
		, IWorkflowBaseHasReactivate
		, IWorkflowBaseHasDelete
	{
		/// <summary>
		/// Adding takes a group model, while removing takes a group id, so the two calls have
		/// different signatures.
		/// </summary>
		bool AddUsertoGroup(int userID, IGroupModel group);

		bool RemoveUserFromGroup(int userID, int groupID);

		List<IUserGroup> GetAllUsersInGroup(int groupID);

		void UpdateLastSeenDate(int hcpID, int patientID);

		bool IsMyPatient(int hcpID, int patientID);
	}
}
