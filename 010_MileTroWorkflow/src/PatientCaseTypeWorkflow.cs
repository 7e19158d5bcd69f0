/*
 * Binds the PatientCaseType entity to WorkflowForTypableBases by supplying the PatientCaseTypes
 * set and three mappers that produce the shared ITypeModel. Its constructors only pass contexts
 * through, and every other member comes from the base class.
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
	/// Shares ITypeModel and ITypeSearchModel with PaymentTypeWorkflow, so callers get the same
	/// model type from both.
	/// </summary>
	public class PatientCaseTypeWorkflow : WorkflowForTypableBases<ITypeModel, ITypeSearchModel, IPatientCaseType, PatientCaseType>, IPatientCaseTypeWorkflow
	{
		#region Constructors
		public PatientCaseTypeWorkflow() { }
		public PatientCaseTypeWorkflow(IMileTroEntities context) : base(context) { }
		public PatientCaseTypeWorkflow(IMileTroEntities context, IMileTroEntities altContext) : base(context, altContext) { }
		#endregion

		#region Common Methods
		/// <summary>
		/// EntityContext is a base member, and this override only picks which of its sets the
		/// workflow uses.
		/// </summary>
		protected override IDbSet<PatientCaseType> GetDbSet()
		{
			return EntityContext.PatientCaseTypes;
		}
		#endregion

		#region BaseModelMapper Methods
		/// <summary>
		/// Each of the three delegates points at a separate PatientCaseType mapper in
		/// BaseModelMapper.
		/// </summary>
		public override System.Func<PatientCaseType, ITypeModel> MapFromConcreteFull { get { return BaseModelMapper.MapPatientCaseTypeModelFromEntityFull; } }
		public override System.Func<PatientCaseType, ITypeModel> MapFromConcreteLite { get { return BaseModelMapper.MapPatientCaseTypeModelFromEntityLite; } }
		public override System.Func<PatientCaseType, ITypeModel> MapFromConcreteList { get { return BaseModelMapper.MapPatientCaseTypeModelFromEntityList; } }
		#endregion

		#region Common Properties
		#endregion
	}
}
