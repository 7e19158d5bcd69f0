/*
 * Connects PatientCaseItemVariation rows to the generic WorkflowForBases base class by naming the
 * entity set it reads and the three BaseModelMapper functions that turn an entity into an
 * ISalesItemVariationModel. The class keeps no state of its own, and everything else it exposes
 * comes from the base.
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
	/// The fourth type argument is the concrete entity that GetDbSet and the mappers use. The first
	/// is what the mappers return, which here is the sales-item-variation model and not a
	/// patient-case-specific one.
	/// </summary>
	public class PatientCaseItemVariationWorkflow : WorkflowForBases<ISalesItemVariationModel, ISalesItemVariationSearchModel, IPatientCaseItemVariation, PatientCaseItemVariation>, IPatientCaseItemVariationWorkflow
	{
		#region Constructors
		/// <summary>
		/// All three constructors only forward their contexts to the base. The parameterless one
		/// passes none.
		/// </summary>
		public PatientCaseItemVariationWorkflow() { }
		public PatientCaseItemVariationWorkflow(IMileTroEntities context) : base(context) { }
		public PatientCaseItemVariationWorkflow(IMileTroEntities context, IMileTroEntities altContext) : base(context, altContext) { }
		#endregion

		#region Common Methods
		protected override IDbSet<PatientCaseItemVariation> GetDbSet()
		{
			return EntityContext.PatientCaseItemVariations;
		}
		#endregion

		#region BaseModelMapper Methods
		/// <summary>
		/// Each getter returns a different BaseModelMapper method as a Func delegate, so changing
		/// one changes what every reader of that property receives.
		/// </summary>
		public override System.Func<PatientCaseItemVariation, ISalesItemVariationModel> MapFromConcreteFull { get { return BaseModelMapper.MapPatientCaseItemVariationModelFromEntityFull; } }
		public override System.Func<PatientCaseItemVariation, ISalesItemVariationModel> MapFromConcreteLite { get { return BaseModelMapper.MapPatientCaseItemVariationModelFromEntityLite; } }
		public override System.Func<PatientCaseItemVariation, ISalesItemVariationModel> MapFromConcreteList { get { return BaseModelMapper.MapPatientCaseItemVariationModelFromEntityList; } }
		#endregion

		#region Common Properties
		#endregion
	}
}
