/*
 * Connects attribute records for individual sales quote items to the plain generic workflow. The
 * class returns the SalesQuoteItemAttributes set and maps each entity to IAttributeModel through
 * three mapper methods, matching its quote-level counterpart except for entity and set.
 */
using System;
using System.Data.Entity;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using MileTro.Interfaces.Workflow;
using MileTro.Mapper;

namespace MileTro.Workflow
{
	/// <summary>
	/// Only the concrete entity and interface type arguments separate this class from
	/// SalesQuoteAttributeWorkflow, which has the same model and search types.
	/// </summary>
	public class SalesQuoteItemAttributeWorkflow : WorkflowForBases<IAttributeModel, IAttributeSearchModel, ISalesQuoteItemAttribute, DataModel.SalesQuoteItemAttribute>, ISalesQuoteItemAttributeWorkflow
	{
		#region Constructors
		public SalesQuoteItemAttributeWorkflow() : base() { }
		public SalesQuoteItemAttributeWorkflow(IMileTroEntities context) : base(context) { }
		public SalesQuoteItemAttributeWorkflow(IMileTroEntities context, IMileTroEntities altContext) : base(context, altContext) { }
		#endregion

		/// <summary>
		/// The set comes from EntityContext, which is inherited from the base.
		/// </summary>
		protected override IDbSet<DataModel.SalesQuoteItemAttribute> GetDbSet()
		{
			return EntityContext.SalesQuoteItemAttributes;
		}
		/// <summary>
		/// Each getter returns a delegate to a static mapper, one per detail level.
		/// </summary>
		public override Func<DataModel.SalesQuoteItemAttribute, IAttributeModel> MapFromConcreteFull { get => BaseModelMapper.MapSalesQuoteItemAttributeModelFromEntityFull; }
		public override Func<DataModel.SalesQuoteItemAttribute, IAttributeModel> MapFromConcreteLite { get => BaseModelMapper.MapSalesQuoteItemAttributeModelFromEntityLite; }
		public override Func<DataModel.SalesQuoteItemAttribute, IAttributeModel> MapFromConcreteList { get => BaseModelMapper.MapSalesQuoteItemAttributeModelFromEntityList; }
	}
}
