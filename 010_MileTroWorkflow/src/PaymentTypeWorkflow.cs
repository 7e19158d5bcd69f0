/*
 * Binds the PaymentType entity to WorkflowForTypableBases by supplying the PaymentTypes set and
 * three mappers into the shared ITypeModel. The constructors only forward contexts, and all other
 * members come from the base.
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
	/// Uses the same ITypeModel and ITypeSearchModel as PatientCaseTypeWorkflow, so only the entity
	/// and its set differ.
	/// </summary>
	public class PaymentTypeWorkflow : WorkflowForTypableBases<ITypeModel, ITypeSearchModel, IPaymentType, PaymentType>, IPaymentTypeWorkflow
	{
		#region Constructors
		public PaymentTypeWorkflow() { }
		public PaymentTypeWorkflow(IMileTroEntities context) : base(context) { }
		public PaymentTypeWorkflow(IMileTroEntities context, IMileTroEntities altContext) : base(context, altContext) { }
		#endregion

		#region Common Methods
		/// <summary>
		/// The set must hold PaymentType rows to match the fourth type argument.
		/// </summary>
		protected override IDbSet<PaymentType> GetDbSet()
		{
			return EntityContext.PaymentTypes;
		}
		#endregion

		#region BaseModelMapper Methods
		/// <summary>
		/// Three separate PaymentType mappers are returned here, one per Full, Lite and List
		/// property.
		/// </summary>
		public override System.Func<PaymentType, ITypeModel> MapFromConcreteFull { get { return BaseModelMapper.MapPaymentTypeModelFromEntityFull; } }
		public override System.Func<PaymentType, ITypeModel> MapFromConcreteLite { get { return BaseModelMapper.MapPaymentTypeModelFromEntityLite; } }
		public override System.Func<PaymentType, ITypeModel> MapFromConcreteList { get { return BaseModelMapper.MapPaymentTypeModelFromEntityList; } }
		#endregion

		#region Common Properties
		#endregion
	}
}
