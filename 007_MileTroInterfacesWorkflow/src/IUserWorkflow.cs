using MileTro.DataModel;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;

namespace MileTro.Interfaces.Workflow
{
  public interface IUserWorkflow : IWorkflowForBases<IUserModel, IUserSearchModel, IUser, User>
  {
    bool ApproveUserRegistration(string token, int userID);

    IUserModel UpgradeToPatient(int id);

    /// <summary>
    /// Wraps up a bunch of actions together
    /// 1) Create a new ASP.NET user
    /// 2) Create a new company for the user
    /// 3) Assign the user to the company
    /// 4) Verify the inbound data is good
    /// </summary>
    IUserModel RegisterUser(IUserModel user);

    /// <summary>
    /// Assign a HCP to a given user/patient
    /// </summary>
    bool AssignPrimaryHCP(int userID, int hcpID);

    /// <summary>
    /// Gets the patient flag values set on the Account/Company
    /// </summary>
    IACONPatientFlagsModel GetPatientFlags(int userID, int patientID);

    /// <summary>
    /// Checks if User is the primary HCP of Patient
    /// </summary>
    bool IsPrimaryHCP(int userID, int patientID);

    /// <summary>
    /// Updates the patient flag values on the Account/Company
    /// </summary>
    bool UpdatePatientFlags(int userID, IACONPatientFlagsModel patientFlags);

    IMobileUserModel GetForMobile(IUserModel currentUser);
  }
}
