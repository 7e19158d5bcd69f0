namespace MileTro.Framework.Patients
{
	using Framework;
	using System.Linq;
	using MileTro.Interfaces.Models;
	using MileTro.Models;
	using ServiceStack;

	/// <summary>
	/// Use to get multiple patient cases
	/// </summary>
	[Route("/Patients/PatientCases", "POST", Summary = "Use to get multiple patient cases")]
	public class GetPatientCases : PatientCaseSearchModel, IReturn<PatientCasePagedResults>
	{
	}

	/// <summary>
	/// Use to get multiple patient cases
	/// </summary>
	[Route("/Patients/PatientCases/Listing", "POST", Summary = "Use to get multiple patient cases")]
	public class GetPatientCasesAsListing : PatientCaseSearchModel, IReturn<PatientCasePagedResults>
	{
	}

	/// <summary>
	/// Use to create a new patient case
	/// </summary>
	[Route("/Patients/PatientCase/Create", "POST", Summary = "Use to create a new patient case")]
	public class CreatePatientCase : PatientCaseModel, IReturn<PatientCaseModel>
	{
	}

	/// <summary>
	/// Use to get a specific patient case
	/// </summary>
	[Route("/Patients/PatientCase/{ID}", "GET", Summary = "Use to get a specific patient case")]
	public class GetPatientCase : ImplementsID, IReturn<PatientCaseModel>
	{
	}

	/// <summary>
	/// Use to update a specific patient case item
	/// </summary>
	[Route("/Patients/PatientCase/{ID}", "POST", Summary = "Use to update a specific patient case item")]
	public class UpdatePatientCase : PatientCaseModel, IReturn<PatientCaseModel>
	{
	}

	/// <summary>
	/// Use to deactivate a patient case from the system
	/// </summary>
	[Route("/Patients/PatientCase/{ID}/Deactivate", "Post", Summary = "Use to deactivate a patient case from the system")]
	public class DeactivatePatientCase : ImplementsID, IReturn<bool>
	{
	}

	/// <summary>
	/// PatientCaseService
	/// </summary>
	public partial class PatientCaseService : MileTroServiceBase
	{
		public PatientCasePagedResults Any(GetPatientCases request)
		{
			return GetPagedResults(request, false);
		}

		public PatientCasePagedResults Any(GetPatientCasesAsListing request)
		{
			return GetPagedResults(request, true);
		}

		public PatientCaseModel Any(GetPatientCase request)
		{
			return (PatientCaseModel)Workflows.PatientCases.Get(request.ID);
		}

		public PatientCaseModel Any(CreatePatientCase request)
		{
			return (PatientCaseModel)Workflows.PatientCases.Create(request);
		}

		public PatientCaseModel Any(UpdatePatientCase request)
		{
			return (PatientCaseModel)Workflows.PatientCases.Update(request);
		}

		public bool Any(DeactivatePatientCase request)
		{
			return Workflows.PatientCases.Deactivate(request.ID);
		}
	}
}
