/*
 * Declares the patient case contract on the sales collection base workflow, typed over the case,
 * its status, type, items, item status, applied discounts and attributes, adding SearchForConnect,
 * which returns a list.
 */
using MileTro.DataModel;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using System.Collections.Generic;

namespace MileTro.Interfaces.Workflow
{
	/// <summary>
	/// Patient case workflow
	/// </summary>
	public interface IPatientCaseWorkflow : IWorkflowForSalesCollectionBases<IPatientCaseModel, IPatientCaseSearchModel, IPatientCase, PatientCase, PatientCaseStatus, PatientCaseType, IPatientCaseItem, PatientCaseItem, PatientCaseItemStatus, AppliedPatientCaseDiscount, PatientCaseAttribute>
	{
		List<IPatientCaseModel> SearchForConnect(IPatientCaseSearchModel search);
	}

}
