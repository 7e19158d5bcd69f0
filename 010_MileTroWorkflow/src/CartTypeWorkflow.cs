/*
 * Points the shared type workflow base at cart types. It supplies the CartTypes set of the entity
 * context and the mappers that turn a CartType entity into an ITypeModel at full, lite or list
 * detail. It adds no further behavior.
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
	public class CartTypeWorkflow	: WorkflowForTypableBases<ITypeModel, ITypeSearchModel, ICartType, CartType>
		, ICartTypeWorkflow
	{
		public CartTypeWorkflow() {}
		public CartTypeWorkflow(IMileTroEntities context) : base(context) {}
		public CartTypeWorkflow(IMileTroEntities context, IMileTroEntities altContext) : base(context, altContext) {}

		#region Overrides
		/// <summary>
		/// This is the table that the base workflow works on for cart types.
		/// </summary>
		protected override IDbSet<CartType> GetDbSet()
		{
			return EntityContext.CartTypes;
		}
		/// <summary>
		/// Each of the three properties returns a different mapper, one per level of detail.
		/// </summary>
		public override Func<CartType, ITypeModel> MapFromConcreteFull { get { return BaseModelMapper.MapCartTypeModelFromEntityFull; } }
		public override Func<CartType, ITypeModel> MapFromConcreteLite { get { return BaseModelMapper.MapCartTypeModelFromEntityLite; } }
		public override Func<CartType, ITypeModel> MapFromConcreteList { get { return BaseModelMapper.MapCartTypeModelFromEntityList; } }
		#endregion
	}
}
