/*
 * Connects sales order item attributes to the general workflow base through the
 * SalesOrderItemAttributes set and mappers from SalesOrderItemAttribute to IAttributeModel. It
 * shares model and search interfaces with the order-level attribute workflow, so code that
 * consumes IAttributeModel cannot tell which workflow produced a result.
 */
using System.Data.Entity;
using MileTro.DataModel;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using MileTro.Interfaces.Workflow;
using MileTro.Mapper;

namespace MileTro.Workflow
{
	public class SalesOrderItemAttributeWorkflow
		: WorkflowForBases
		<
			IAttributeModel
			, IAttributeSearchModel
			, ISalesOrderItemAttribute
			, SalesOrderItemAttribute
		>
		, ISalesOrderItemAttributeWorkflow
	{

		public SalesOrderItemAttributeWorkflow() { }
		public SalesOrderItemAttributeWorkflow(IMileTroEntities context) : base(context) { }
		public SalesOrderItemAttributeWorkflow(IMileTroEntities context, IMileTroEntities altContext) : base(context, altContext) { }


		#region ReadPartFactories
		protected override IDbSet<SalesOrderItemAttribute> GetDbSet()
		{
			return EntityContext.SalesOrderItemAttributes;
		}
		/// <summary>
		/// Each mapper takes a SalesOrderItemAttribute, so only item-level mappers fit here even
		/// though the result type is shared with order-level attributes.
		/// </summary>
		public override System.Func<SalesOrderItemAttribute, IAttributeModel> MapFromConcreteFull { get { return BaseModelMapper.MapSalesOrderItemAttributeModelFromEntityFull; } }
		public override System.Func<SalesOrderItemAttribute, IAttributeModel> MapFromConcreteLite { get { return BaseModelMapper.MapSalesOrderItemAttributeModelFromEntityLite; } }
		public override System.Func<SalesOrderItemAttribute, IAttributeModel> MapFromConcreteList { get { return BaseModelMapper.MapSalesOrderItemAttributeModelFromEntityList; } }
		#endregion

	}
}
