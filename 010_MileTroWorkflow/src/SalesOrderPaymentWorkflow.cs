/*
 * Binds the SalesOrderPayment entity to WorkflowForBases by supplying the SalesOrderPayments set
 * and three mappers into ISalesOrderPaymentModel. The class holds no state, and its constructors
 * only pass one or two contexts to the base.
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
	/// Derives from plain WorkflowForBases rather than a status, type or nameable variant. It has
	/// its own model and search-model interfaces.
	/// </summary>
	public class SalesOrderPaymentWorkflow : WorkflowForBases<ISalesOrderPaymentModel, ISalesOrderPaymentSearchModel, ISalesOrderPayment, SalesOrderPayment>, ISalesOrderPaymentWorkflow
	{
		#region Constructors
		public SalesOrderPaymentWorkflow() { }
		public SalesOrderPaymentWorkflow(IMileTroEntities context) : base(context) { }
		public SalesOrderPaymentWorkflow(IMileTroEntities context, IMileTroEntities altContext) : base(context, altContext) { }
		#endregion

		#region Common Methods
		/// <summary>
		/// The set's element type must match SalesOrderPayment, the fourth type argument, which the
		/// mapper delegates also take as input.
		/// </summary>
		protected override IDbSet<SalesOrderPayment> GetDbSet()
		{
			return EntityContext.SalesOrderPayments;
		}
		#endregion

		#region BaseModelMapper Methods
		/// <summary>
		/// Each getter returns a different BaseModelMapper method, so the Full, Lite and List
		/// results can differ for the same entity.
		/// </summary>
		public override System.Func<SalesOrderPayment, ISalesOrderPaymentModel> MapFromConcreteFull { get { return BaseModelMapper.MapSalesOrderPaymentModelFromEntityFull; } }
		public override System.Func<SalesOrderPayment, ISalesOrderPaymentModel> MapFromConcreteLite { get { return BaseModelMapper.MapSalesOrderPaymentModelFromEntityLite; } }
		public override System.Func<SalesOrderPayment, ISalesOrderPaymentModel> MapFromConcreteList { get { return BaseModelMapper.MapSalesOrderPaymentModelFromEntityList; } }
		#endregion

		#region Common Properties
		#endregion
	}
}
