/*
 * Describes a patient case as a sales collection with its own status, type, items, discounts and
 * attributes, plus notes and optional surgery start and finish times.
 */
namespace MileTro.Interfaces.DataModel
{
	using System;
	using System.Xml.Serialization;
	using MileTro.DataModel;

	public interface IPatientCase
		: ISalesCollectionBase
			<
				PatientCaseStatus,
				PatientCaseType,
				PatientCaseItem,
				AppliedPatientCaseDiscount,
				PatientCaseAttribute
			>,
			IHaveNotesBase
	{
		DateTime? SurgeryStart { get; set; }
		DateTime? SurgeryFinish { get; set; }
	}
}
