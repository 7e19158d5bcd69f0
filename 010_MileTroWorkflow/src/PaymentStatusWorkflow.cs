/*
 * Binds the PaymentStatus entity to WorkflowForStatusableBases by supplying the PaymentStatuses
 * set and three mappers that produce the shared IStatusModel. It adds no state, and its
 * constructors only hand contexts to the base.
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
	/// Uses the same model pair as PatientCaseStatusWorkflow, so results from both share the
	/// IStatusModel type.
	/// </summary>
	public class PaymentStatusWorkflow : WorkflowForStatusableBases<IStatusModel, IStatusSearchModel, IPaymentStatus, PaymentStatus>, IPaymentStatusWorkflow
	{
		#region Constructors
		public PaymentStatusWorkflow() { }
		public PaymentStatusWorkflow(IMileTroEntities context) : base(context) { }
		public PaymentStatusWorkflow(IMileTroEntities context, IMileTroEntities altContext) : base(context, altContext) { }
		#endregion

		#region Common Methods
		/// <summary>
		/// Swapping this set for another would break the type match with PaymentStatus in the
		/// mapper signatures.
		/// </summary>
		protected override IDbSet<PaymentStatus> GetDbSet()
		{
			return EntityContext.PaymentStatuses;
		}
		#endregion

		#region BaseModelMapper Methods
		/// <summary>
		/// Each getter returns its own PaymentStatus mapper from BaseModelMapper, and all three
		/// produce IStatusModel.
		/// </summary>
		public override System.Func<PaymentStatus, IStatusModel> MapFromConcreteFull { get { return BaseModelMapper.MapPaymentStatusModelFromEntityFull; } }
		public override System.Func<PaymentStatus, IStatusModel> MapFromConcreteLite { get { return BaseModelMapper.MapPaymentStatusModelFromEntityLite; } }
		public override System.Func<PaymentStatus, IStatusModel> MapFromConcreteList { get { return BaseModelMapper.MapPaymentStatusModelFromEntityList; } }
		#endregion

		#region Common Properties
		#endregion
	}
}
