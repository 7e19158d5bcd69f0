/*
 * Connects sales order attributes to the general workflow base by naming the SalesOrderAttributes
 * set and the mappers from SalesOrderAttribute to IAttributeModel. It uses the shared attribute
 * model and search interfaces, so its results have the same type as those of the item attribute
 * workflow. Only the entity set and the mappers tell the two apart.
 */
using System.Data.Entity;
using MileTro.DataModel;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using MileTro.Interfaces.Workflow;
using MileTro.Mapper;

namespace MileTro.Workflow
{
	public class SalesOrderAttributeWorkflow
		: WorkflowForBases<IAttributeModel
			, IAttributeSearchModel
			, ISalesOrderAttribute
			, SalesOrderAttribute
		>
		, ISalesOrderAttributeWorkflow
	{

		public SalesOrderAttributeWorkflow() { }
		public SalesOrderAttributeWorkflow(IMileTroEntities context) : base(context) { }
		public SalesOrderAttributeWorkflow(IMileTroEntities context, IMileTroEntities altContext) : base(context, altContext) { }


		#region ReadPartFactories
		/// <summary>
		/// Returns the order-level set; item-level attributes live in the separate
		/// SalesOrderItemAttributes set.
		/// </summary>
		protected override IDbSet<SalesOrderAttribute> GetDbSet()
		{
			return EntityContext.SalesOrderAttributes;
		}
		public override System.Func<SalesOrderAttribute, IAttributeModel> MapFromConcreteFull { get { return BaseModelMapper.MapSalesOrderAttributeModelFromEntityFull; } }
		public override System.Func<SalesOrderAttribute, IAttributeModel> MapFromConcreteLite { get { return BaseModelMapper.MapSalesOrderAttributeModelFromEntityLite; } }
		public override System.Func<SalesOrderAttribute, IAttributeModel> MapFromConcreteList { get { return BaseModelMapper.MapSalesOrderAttributeModelFromEntityList; } }
		#endregion

	}
}
