/*
 * Binds the PaymentMethod entity to WorkflowForNameableBases by supplying the PaymentMethods set
 * and three mappers into IPaymentMethodModel. The constructors only forward one or two contexts to
 * the base, and the class holds no state.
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
	/// Unlike the status and type workflows, this one has its own model and search-model
	/// interfaces, IPaymentMethodModel and IPaymentMethodSearchModel.
	/// </summary>
	public class PaymentMethodWorkflow : WorkflowForNameableBases<IPaymentMethodModel, IPaymentMethodSearchModel, IPaymentMethod, PaymentMethod>, IPaymentMethodWorkflow
	{
		#region Constructors
		public PaymentMethodWorkflow() { }
		public PaymentMethodWorkflow(IMileTroEntities context) : base(context) { }
		public PaymentMethodWorkflow(IMileTroEntities context, IMileTroEntities altContext) : base(context, altContext) { }
		#endregion

		#region Common Methods
		/// <summary>
		/// The returned set's element type must equal the fourth type argument, PaymentMethod.
		/// </summary>
		protected override IDbSet<PaymentMethod> GetDbSet()
		{
			return EntityContext.PaymentMethods;
		}
		#endregion

		#region BaseModelMapper Methods
		/// <summary>
		/// The Full, Lite and List getters each return a distinct BaseModelMapper method as a
		/// delegate from PaymentMethod to IPaymentMethodModel.
		/// </summary>
		public override System.Func<PaymentMethod, IPaymentMethodModel> MapFromConcreteFull { get { return BaseModelMapper.MapPaymentMethodModelFromEntityFull; } }
		public override System.Func<PaymentMethod, IPaymentMethodModel> MapFromConcreteLite { get { return BaseModelMapper.MapPaymentMethodModelFromEntityLite; } }
		public override System.Func<PaymentMethod, IPaymentMethodModel> MapFromConcreteList { get { return BaseModelMapper.MapPaymentMethodModelFromEntityList; } }
		#endregion

		#region Common Properties
		#endregion
	}
}
