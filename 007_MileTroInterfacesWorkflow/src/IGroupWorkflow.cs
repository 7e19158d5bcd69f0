/*
 * Declares the group contract on the nameable base workflow, with listings of patients, groups and
 * HCPs for a user ID. Create and update take a group and a list of user IDs.
 */
using MileTro.DataModel;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using System.Collections.Generic;

namespace MileTro.Interfaces.Workflow
{
	public interface IGroupWorkflow : IWorkflowForNameableBases<IGroupModel, IGroupSearchModel, IGroup, Group>
	{
		List<IUserModel> GetListOfPatients(int userID);
		/// <summary>
		/// This overload adds a user search and returns paging totals through out parameters.
		/// </summary>
		List<IUserModel> GetListOfPatients(int userID, IUserSearchModel search, out int totalPages, out int totalCount);
		List<IGroupModel> GetListOfGroups(int userID);
		IGroupModel GetGroup(string groupName, int userID);
		IGroupModel CreateWithUsers(IGroupModel group, List<int> userIDs);
		IGroupModel UpdateWithUsers(IGroupModel group, List<int> userIDs);
		List<IACONPatientModel> GetHCPPatients(int userID, IGroupSearchModel search, out int totalPages, out int totalCount);
		List<IPatientHCPForMobile> GetHCPs(int userID);
	}
}
