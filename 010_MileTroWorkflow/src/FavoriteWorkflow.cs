/*
 * Adapts WorkflowForBases to favorites by naming the Favorites set as the source and the three
 * BaseModelMapper functions that turn a Favorite entity into an IFavoriteModel. The class declares
 * nothing beyond these overrides and its forwarding constructors, so anything else the workflow
 * does comes from the base.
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
	public class FavoriteWorkflow : WorkflowForBases<IFavoriteModel, IFavoriteSearchModel, IFavorite, Favorite>, IFavoriteWorkflow
	{
		public FavoriteWorkflow() : base() { }
		public FavoriteWorkflow(IMileTroEntities context) : base(context) { }
		public FavoriteWorkflow(IMileTroEntities context, IMileTroEntities altContext) : base(context, altContext) { }

		protected override IDbSet<Favorite> GetDbSet() { return EntityContext.Favorites; }

		public override Func<Favorite, IFavoriteModel> MapFromConcreteFull { get { return BaseModelMapper.MapFavoriteModelFromEntityFull; } }
		public override Func<Favorite, IFavoriteModel> MapFromConcreteLite { get { return BaseModelMapper.MapFavoriteModelFromEntityLite; } }
		public override Func<Favorite, IFavoriteModel> MapFromConcreteList { get { return BaseModelMapper.MapFavoriteModelFromEntityList; } }
	}
}
