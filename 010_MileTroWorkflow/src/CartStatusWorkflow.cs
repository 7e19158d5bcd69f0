/*
 * Points the shared status workflow base at cart statuses. It supplies the CartStatuses set of the
 * entity context and the three mappers that turn a CartStatus entity into an IStatusModel at full,
 * lite or list detail. It adds nothing beyond these overrides.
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
	public class CartStatusWorkflow	: WorkflowForStatusableBases<IStatusModel, IStatusSearchModel, ICartStatus, CartStatus>
		, ICartStatusWorkflow
	{
		public CartStatusWorkflow() {}
		public CartStatusWorkflow(IMileTroEntities context) : base(context) {}
		public CartStatusWorkflow(IMileTroEntities context, IMileTroEntities altContext) : base(context, altContext) {}

		#region Overrides
		/// <summary>
		/// This is the table that the base workflow reads and writes for cart statuses.
		/// </summary>
		protected override IDbSet<CartStatus> GetDbSet()
		{
			return EntityContext.CartStatuses;
		}
		/// <summary>
		/// Full, lite and list mappers are separate because the base picks one of them by how much
		/// detail a caller wants.
		/// </summary>
		public override Func<CartStatus, IStatusModel> MapFromConcreteFull { get { return BaseModelMapper.MapCartStatusModelFromEntityFull; } }
		public override Func<CartStatus, IStatusModel> MapFromConcreteLite { get { return BaseModelMapper.MapCartStatusModelFromEntityLite; } }
		public override Func<CartStatus, IStatusModel> MapFromConcreteList { get { return BaseModelMapper.MapCartStatusModelFromEntityList; } }
		#endregion
	}
}
