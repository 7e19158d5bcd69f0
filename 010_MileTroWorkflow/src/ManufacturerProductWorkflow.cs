/*
 * Exposes manufacturer products through WorkflowForBases with their own model and search-model
 * interfaces, IManufacturerProductModel and IManufacturerProductSearchModel, instead of a shared
 * one. The class fills in the base's hooks: the ManufacturerProducts set of the entity context and
 * three mappers from DataModel.ManufacturerProduct.
 */
namespace MileTro.Workflow
{
	using System;
	using System.Data.Entity;
    using Interfaces.DataModel;
    using Interfaces.Workflow;
    using Interfaces.Models;
    using DataModel = MileTro.DataModel;

	public class ManufacturerProductWorkflow : WorkflowForBases
		<IManufacturerProductModel, IManufacturerProductSearchModel, IManufacturerProduct, DataModel.ManufacturerProduct>, IManufacturerProductWorkflow
    {
        #region Constructor and DI

        public ManufacturerProductWorkflow() : base() { }

        public ManufacturerProductWorkflow(IMileTroEntities context) : base(context) { }

        public ManufacturerProductWorkflow(IMileTroEntities context, IMileTroEntities altContext) : base(context, altContext) { }

        #endregion

        #region Methods

        /// <summary>
        /// No filtering is applied; the whole set is returned.
        /// </summary>
        protected override IDbSet<DataModel.ManufacturerProduct> GetDbSet()
		{
			return EntityContext.ManufacturerProducts;
		}

		#endregion

		#region Maps to objects

		/// <summary>
		/// Changing a mapper here alters only the model produced for this entity; the Func
		/// signature fixes both the input entity and the IManufacturerProductModel result.
		/// </summary>
		public override Func<DataModel.ManufacturerProduct, IManufacturerProductModel> MapFromConcreteFull
        {
			get { return Mapper.BaseModelMapper.MapManufacturerProductModelFromEntityFull; }
		}

		public override Func<DataModel.ManufacturerProduct, IManufacturerProductModel> MapFromConcreteLite
        {
			get { return Mapper.BaseModelMapper.MapManufacturerProductModelFromEntityLite; }
		}

		public override Func<DataModel.ManufacturerProduct, IManufacturerProductModel> MapFromConcreteList
        {
			get { return Mapper.BaseModelMapper.MapManufacturerProductModelFromEntityList; }
		}

		#endregion
	}
}
