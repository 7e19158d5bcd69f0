/*
 * Handles tax district records through the nameable workflow base, using the TaxDistricts set and
 * the tax district mappers. On write, Rate is copied and DistrictID is set from what the district
 * workflow resolves. The district workflow is passed in or taken from the shared container. Unlike
 * the country and region variants, searches get no extra ID filter here.
 */
using MileTro.DataModel;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using MileTro.Interfaces.Workflow;
using MileTro.Mapper;
using System;
using System.Data.Entity;

namespace MileTro.Workflow
{
	public class TaxDistrictWorkflow	: WorkflowForNameableBases<ITaxDistrictModel, ITaxDistrictSearchModel, ITaxDistrict, TaxDistrict>
		, ITaxDistrictWorkflow
	{
		public TaxDistrictWorkflow() {
			// With no arguments, the district workflow comes from the RegistryLoader container.
			DistrictWorkflow = RegistryLoader.ContainerInstance.GetInstance<IDistrictWorkflow>();
		}
		public TaxDistrictWorkflow(IMileTroEntities context, IDistrictWorkflow districtWorkflow) : base(context) {
			DistrictWorkflow = districtWorkflow;
		}
		public TaxDistrictWorkflow(IMileTroEntities context, IMileTroEntities altContext, IDistrictWorkflow districtWorkflow) : base(context, altContext) {
			DistrictWorkflow = districtWorkflow;
		}

		#region Overrides
		protected override IDbSet<TaxDistrict> GetDbSet()
		{
			return EntityContext.TaxDistricts;
		}
		public override Func<TaxDistrict, ITaxDistrictModel> MapFromConcreteFull { get { return BaseModelMapper.MapTaxDistrictModelFromEntityFull; } }
		public override Func<TaxDistrict, ITaxDistrictModel> MapFromConcreteLite { get { return BaseModelMapper.MapTaxDistrictModelFromEntityLite; } }
		public override Func<TaxDistrict, ITaxDistrictModel> MapFromConcreteList { get { return BaseModelMapper.MapTaxDistrictModelFromEntityList; } }
		#endregion

		#region Injected Services
		private IDistrictWorkflow DistrictWorkflow { get; }
		#endregion

		#region Methods
		/// <summary>
		/// The base assignments run first, so the fields set below are applied after them.
		/// </summary>
		protected override void AssignAdditionalProperties(ITaxDistrict entity, ITaxDistrictModel model, DateTime timestamp)
		{
			base.AssignAdditionalProperties(entity, model, timestamp);
			entity.Rate = model.Rate;
			// A resolved district supplies its ID. A null result falls back to the model's
			// DistrictID as given.
			entity.DistrictID = DistrictWorkflow.Resolve(model.DistrictID, null, null)?.ID ?? model.DistrictID;
		}
		#endregion
	}
}
