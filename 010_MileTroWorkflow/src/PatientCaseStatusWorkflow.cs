/*
 * Binds the PatientCaseStatus entity to WorkflowForStatusableBases by supplying the
 * PatientCaseStatuses set and three mappers that produce the shared IStatusModel. The constructors
 * only forward contexts, so the class adds no state and no behaviour beyond these overrides.
 */
using System.Data.Entity;
using MileTro.DataModel;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using MileTro.Interfaces.Workflow;
using MileTro.Mapper;
using MileTro.Models;

namespace MileTro.Workflow
{
	/// <summary>
	/// Uses the same IStatusModel and IStatusSearchModel pair as PaymentStatusWorkflow. The two
	/// classes differ only in entity type, entity set and mapper methods.
	/// </summary>
	public class PatientCaseStatusWorkflow : WorkflowForStatusableBases<IStatusModel, IStatusSearchModel, IPatientCaseStatus, PatientCaseStatus>, IPatientCaseStatusWorkflow
	{
		#region Constructors
		public PatientCaseStatusWorkflow() { }
		public PatientCaseStatusWorkflow(IMileTroEntities context) : base(context) { }
		public PatientCaseStatusWorkflow(IMileTroEntities context, IMileTroEntities altContext) : base(context, altContext) { }
		#endregion

		#region Common Methods
		/// <summary>
		/// The set returned must hold PatientCaseStatus, matching the fourth type argument, or the
		/// override signature would not match.
		/// </summary>
		protected override IDbSet<PatientCaseStatus> GetDbSet()
		{
			return EntityContext.PatientCaseStatuses;
		}
		#endregion

		#region BaseModelMapper Methods
		/// <summary>
		/// Full, Lite and List each name their own BaseModelMapper method, and all three return
		/// IStatusModel.
		/// </summary>
		public override System.Func<PatientCaseStatus, IStatusModel> MapFromConcreteFull { get { return BaseModelMapper.MapPatientCaseStatusModelFromEntityFull; } }
		public override System.Func<PatientCaseStatus, IStatusModel> MapFromConcreteLite { get { return BaseModelMapper.MapPatientCaseStatusModelFromEntityLite; } }
		public override System.Func<PatientCaseStatus, IStatusModel> MapFromConcreteList { get { return BaseModelMapper.MapPatientCaseStatusModelFromEntityList; } }
		#endregion

		#region Common Properties
		#endregion
	}
}
