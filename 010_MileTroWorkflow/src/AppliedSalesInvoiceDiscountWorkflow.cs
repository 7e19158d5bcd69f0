using System.Data.Entity;
using MileTro.DataModel;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using MileTro.Interfaces.Workflow;
using MileTro.Mapper;

namespace MileTro.Workflow
{
	/// <summary>
	/// Provides concrete workflow for AppliedSalesInvoiceDiscount items.
	/// </summary>
	public class AppliedSalesInvoiceDiscountWorkflow: WorkflowForBases<IDiscountModel, IDiscountSearchModel, IAppliedSalesInvoiceDiscount, DataModel.AppliedSalesInvoiceDiscount>, IAppliedSalesInvoiceDiscountWorkflow
	{
		#region Constructors

		/// <summary>Initializes a new instance of the <see cref="AppliedSalesInvoiceDiscountWorkflow" /> class.</summary>
		public AppliedSalesInvoiceDiscountWorkflow() { }

		/// <summary>Initializes a new instance of the <see cref="AppliedSalesInvoiceDiscountWorkflow" /> class.</summary>
		public AppliedSalesInvoiceDiscountWorkflow(IMileTroEntities context) : base(context) { }

		/// <summary>Initializes a new instance of the <see cref="AppliedSalesInvoiceDiscountWorkflow" /> class.</summary>
		public AppliedSalesInvoiceDiscountWorkflow(IMileTroEntities context, IMileTroEntities altContext) : base(context, altContext) { }
		#endregion

		#region Properties

		/// <summary>Gets the database set.</summary>
		protected override IDbSet<DataModel.AppliedSalesInvoiceDiscount> GetDbSet() { return EntityContext.AppliedSalesInvoiceDiscounts; }

		/// <summary>Gets the mapper from Entity to Model using full model.</summary>
		public override System.Func<DataModel.AppliedSalesInvoiceDiscount, IDiscountModel> MapFromConcreteFull
		{
			get { return BaseModelMapper.MapAppliedSalesInvoiceDiscountModelFromEntityFull; }
		}

		/// <summary>Gets the mapper from Entity to Model using Lite model.</summary>
		public override System.Func<DataModel.AppliedSalesInvoiceDiscount, IDiscountModel> MapFromConcreteLite
		{
			get { return BaseModelMapper.MapAppliedSalesInvoiceDiscountModelFromEntityLite; }
		}

		/// <summary>Gets the mapper from Entity to Model using List model.</summary>
		public override System.Func<DataModel.AppliedSalesInvoiceDiscount, IDiscountModel> MapFromConcreteList
		{
			get { return BaseModelMapper.MapAppliedSalesInvoiceDiscountModelFromEntityList; }
		}
		#endregion
	}
}
