using System.Data.Entity;
using MileTro.DataModel;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using MileTro.Interfaces.Workflow;
using MileTro.Mapper;

namespace MileTro.Workflow
{
	/// <summary>
	/// Provides concrete workflow for AppliedSalesInvoiceItemDiscount items.
	/// </summary>
	public class AppliedSalesInvoiceItemDiscountWorkflow: WorkflowForBases<IDiscountModel, IDiscountSearchModel, IAppliedSalesInvoiceItemDiscount, DataModel.AppliedSalesInvoiceItemDiscount>, IAppliedSalesInvoiceItemDiscountWorkflow
	{
		#region Constructors

		/// <summary>Initializes a new instance of the <see cref="AppliedSalesInvoiceItemDiscountWorkflow" /> class.</summary>
		public AppliedSalesInvoiceItemDiscountWorkflow() { }

		/// <summary>Initializes a new instance of the <see cref="AppliedSalesInvoiceItemDiscountWorkflow" /> class.</summary>
		public AppliedSalesInvoiceItemDiscountWorkflow(IMileTroEntities context) : base(context) { }

		/// <summary>Initializes a new instance of the <see cref="AppliedSalesInvoiceItemDiscountWorkflow" /> class.</summary>
		public AppliedSalesInvoiceItemDiscountWorkflow(IMileTroEntities context, IMileTroEntities altContext) : base(context, altContext) { }
		#endregion

		#region Properties

		/// <summary>Gets the database set.</summary>
		protected override IDbSet<DataModel.AppliedSalesInvoiceItemDiscount> GetDbSet() { return EntityContext.AppliedSalesInvoiceItemDiscounts; }

		/// <summary>Gets the mapper from Entity to Model using full model.</summary>
		public override System.Func<DataModel.AppliedSalesInvoiceItemDiscount, IDiscountModel> MapFromConcreteFull
		{
			get { return BaseModelMapper.MapAppliedSalesInvoiceItemDiscountModelFromEntityFull; }
		}

		/// <summary>Gets the mapper from Entity to Model using Lite model.</summary>
		public override System.Func<DataModel.AppliedSalesInvoiceItemDiscount, IDiscountModel> MapFromConcreteLite
		{
			get { return BaseModelMapper.MapAppliedSalesInvoiceItemDiscountModelFromEntityLite; }
		}

		/// <summary>Gets the mapper from Entity to Model using List model.</summary>
		public override System.Func<DataModel.AppliedSalesInvoiceItemDiscount, IDiscountModel> MapFromConcreteList
		{
			get { return BaseModelMapper.MapAppliedSalesInvoiceItemDiscountModelFromEntityList; }
		}
		#endregion
	}
}
