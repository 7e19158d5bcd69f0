using System.Data.Entity;
using MileTro.DataModel;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using MileTro.Interfaces.Workflow;
using MileTro.Mapper;

namespace MileTro.Workflow
{
	/// <summary>
	/// Provides concrete workflow for AppliedPatientCaseItemDiscount items.
	/// </summary>
	public class AppliedPatientCaseItemDiscountWorkflow: WorkflowForBases<IDiscountModel, IDiscountSearchModel, IAppliedPatientCaseItemDiscount, DataModel.AppliedPatientCaseItemDiscount>, IAppliedPatientCaseItemDiscountWorkflow
	{
		#region Constructors

		/// <summary>Initializes a new instance of the <see cref="AppliedPatientCaseItemDiscountWorkflow" /> class.</summary>
		public AppliedPatientCaseItemDiscountWorkflow() { }

		/// <summary>Initializes a new instance of the <see cref="AppliedPatientCaseItemDiscountWorkflow" /> class.</summary>
		public AppliedPatientCaseItemDiscountWorkflow(IMileTroEntities context) : base(context) { }

		/// <summary>Initializes a new instance of the <see cref="AppliedPatientCaseItemDiscountWorkflow" /> class.</summary>
		public AppliedPatientCaseItemDiscountWorkflow(IMileTroEntities context, IMileTroEntities altContext) : base(context, altContext) { }
		#endregion

		#region Properties

		/// <summary>Gets the database set.</summary>
		protected override IDbSet<DataModel.AppliedPatientCaseItemDiscount> GetDbSet() { return EntityContext.AppliedPatientCaseItemDiscounts; }

		/// <summary>Gets the mapper from Entity to Model using full model.</summary>
		public override System.Func<DataModel.AppliedPatientCaseItemDiscount, IDiscountModel> MapFromConcreteFull
		{
			get { return BaseModelMapper.MapAppliedPatientCaseItemDiscountModelFromEntityFull; }
		}

		/// <summary>Gets the mapper from Entity to Model using Lite model.</summary>
		public override System.Func<DataModel.AppliedPatientCaseItemDiscount, IDiscountModel> MapFromConcreteLite
		{
			get { return BaseModelMapper.MapAppliedPatientCaseItemDiscountModelFromEntityLite; }
		}

		/// <summary>Gets the mapper from Entity to Model using List model.</summary>
		public override System.Func<DataModel.AppliedPatientCaseItemDiscount, IDiscountModel> MapFromConcreteList
		{
			get { return BaseModelMapper.MapAppliedPatientCaseItemDiscountModelFromEntityList; }
		}
		#endregion
	}
}
