/*
 * Binds the generic nameable-entity workflow base to FreeOnBoard records. The class names the
 * entity set to read and write, and the three mapper functions that turn a FreeOnBoard entity into
 * an IFreeOnBoardModel. It adds no state or querying logic of its own.
 */
using MileTro.DataModel;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using MileTro.Mapper;
using System.Data.Entity;
using System;
using MileTro.Interfaces.Workflow;
namespace MileTro.Workflow
{
	public class FreeOnBoardWorkflow
		: WorkflowForNameableBases<
				IFreeOnBoardModel, 
				IFreeOnBoardSearchModel, 
				IFreeOnBoard, 
				FreeOnBoard>
			, IFreeOnBoardWorkflow
	{
		/// <summary>
		/// Each constructor overload passes its arguments unchanged to the matching base
		/// constructor, including the two-context form.
		/// </summary>
		public FreeOnBoardWorkflow() : base() { }
		public FreeOnBoardWorkflow(IMileTroEntities context) : base(context) { }
		public FreeOnBoardWorkflow(IMileTroEntities context, IMileTroEntities altContext) : base(context, altContext) { }

		protected override IDbSet<FreeOnBoard> GetDbSet() { return EntityContext.FreeOnBoards; }
		public override Func<FreeOnBoard, IFreeOnBoardModel> MapFromConcreteFull { get { return BaseModelMapper.MapFreeOnBoardModelFromEntityFull; } }
		public override Func<FreeOnBoard, IFreeOnBoardModel> MapFromConcreteLite { get { return BaseModelMapper.MapFreeOnBoardModelFromEntityLite; } }
		public override Func<FreeOnBoard, IFreeOnBoardModel> MapFromConcreteList { get { return BaseModelMapper.MapFreeOnBoardModelFromEntityList; } }
	}
}
