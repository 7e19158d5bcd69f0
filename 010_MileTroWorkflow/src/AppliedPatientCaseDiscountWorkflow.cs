using System.Data.Entity;
using MileTro.DataModel;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using MileTro.Interfaces.Workflow;
using MileTro.Mapper;

namespace MileTro.Workflow
{
	/// <summary>
	/// Provides concrete workflow for AppliedPatientCaseDiscount items.
	/// </summary>
	public class AppliedPatientCaseDiscountWorkflow: WorkflowForBases<IDiscountModel, IDiscountSearchModel, IAppliedPatientCaseDiscount, DataModel.AppliedPatientCaseDiscount>, IAppliedPatientCaseDiscountWorkflow
	{
		#region Constructors

		/// <summary>Initializes a new instance of the <see cref="AppliedPatientCaseDiscountWorkflow" /> class.</summary>
		public AppliedPatientCaseDiscountWorkflow() { }

		/// <summary>Initializes a new instance of the <see cref="AppliedPatientCaseDiscountWorkflow" /> class.</summary>
		public AppliedPatientCaseDiscountWorkflow(IMileTroEntities context) : base(context) { }

		/// <summary>Initializes a new instance of the <see cref="AppliedPatientCaseDiscountWorkflow" /> class.</summary>
		public AppliedPatientCaseDiscountWorkflow(IMileTroEntities context, IMileTroEntities altContext) : base(context, altContext) { }
		#endregion

		#region Properties

		/// <summary>Gets the database set.</summary>
		protected override IDbSet<DataModel.AppliedPatientCaseDiscount> GetDbSet() { return EntityContext.AppliedPatientCaseDiscounts; }

		/// <summary>Gets the mapper from Entity to Model using full model.</summary>
		public override System.Func<DataModel.AppliedPatientCaseDiscount, IDiscountModel> MapFromConcreteFull
		{
			get { return BaseModelMapper.MapAppliedPatientCaseDiscountModelFromEntityFull; }
		}

		/// <summary>Gets the mapper from Entity to Model using Lite model.</summary>
		public override System.Func<DataModel.AppliedPatientCaseDiscount, IDiscountModel> MapFromConcreteLite
		{
			get { return BaseModelMapper.MapAppliedPatientCaseDiscountModelFromEntityLite; }
		}

		/// <summary>Gets the mapper from Entity to Model using List model.</summary>
		public override System.Func<DataModel.AppliedPatientCaseDiscount, IDiscountModel> MapFromConcreteList
		{
			get { return BaseModelMapper.MapAppliedPatientCaseDiscountModelFromEntityList; }
		}
		#endregion
	}
}
