namespace MileTro.Workflow
{
	using System;
	using System.Collections.Generic;
	using System.Data.Entity;
	using System.Linq;
	using Interfaces.DataModel;
	using Interfaces.Models;
	using Interfaces.Workflow;
	using Mapper;
	using Models;
	using Searching;

	/// <summary>
	/// Package
	/// </summary>
	/// <seealso cref="WorkflowForNameableBases{IPackageModel, IPackageSearchModel, IPackage, Package}" />
	/// <seealso cref="IPackageWorkflow" />
	public class PackageWorkflow : WorkflowForNameableBases<IPackageModel, IPackageSearchModel, IPackage, DataModel.Package>, IPackageWorkflow
	{
		/// <summary>
		/// Gets the cart packages.
		/// </summary>
		/// <param name="cartId">The cart identifier.</param>
		public List<IPackageModel> GetCartPackages(int cartId)
		{
			return EntityContext.Carts.FilterByID(cartId)
				.SelectMany(c => c.SalesItems.Where(y => y.Active && y.Quantity > 0).Select(ci => ci.Product)).FilterByActive()
				.Where(p => p.Package != null).ToList()
				.Select(BaseModelMapper.MapPackageFromProductOld)
				.ToList<IPackageModel>();
		}

		/// <summary>
		/// Filters the query by model extension.
		/// </summary>
		/// <param name="query">The query.</param>
		/// <param name="search">The search.</param>
		protected override IQueryable<DataModel.Package> FilterQueryByModelExtension(IQueryable<DataModel.Package> query, IPackageSearchModel search)
		{
			return base.FilterQueryByModelExtension(query, search).FilterShippingPackagesByIsCustom(search.IsCustom);
		}

		/// <summary>
		/// Assigns the additional properties.
		/// </summary>
		/// <param name="entity">The entity.</param>
		/// <param name="model">The model.</param>
		/// <param name="timestamp">The timestamp.</param>
		protected override void AssignAdditionalProperties(IPackage entity, IPackageModel model, DateTime timestamp)
		{
			base.AssignAdditionalProperties(entity, model, timestamp);
			entity.Height = model.Height;
			entity.Width = model.Width;
			entity.Depth = model.Depth;
			entity.Weight = model.Weight;
			entity.IsCustom = model.IsCustom;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="PackageWorkflow" /> class.
		/// </summary>
		public PackageWorkflow()
			: base()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="PackageWorkflow" /> class.
		/// </summary>
		/// <param name="context">The context.</param>
		public PackageWorkflow(IMileTroEntities context)
			: base(context)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="PackageWorkflow" /> class.
		/// </summary>
		/// <param name="context">The context.</param>
		/// <param name="altContext">The alt context.</param>
		public PackageWorkflow(IMileTroEntities context, IMileTroEntities altContext)
			: base(context, altContext)
		{
		}

		/// <summary>
		/// Gets the Db Set.
		/// </summary>
		protected override IDbSet<DataModel.Package> GetDbSet()
		{
			return EntityContext.Packages;
		}

		/// <summary>
		/// Gets the Function to Map from a Concrete DataModel to a Full Model
		/// </summary>
		public override Func<DataModel.Package, IPackageModel> MapFromConcreteFull => BaseModelMapper.MapPackageModelFromEntityFull;

		/// <summary>
		/// Gets the Function to Map from a Concrete DataModel to a Lite Model
		/// </summary>
		public override Func<DataModel.Package, IPackageModel> MapFromConcreteLite => BaseModelMapper.MapPackageModelFromEntityLite;

		/// <summary>
		/// Gets the Function to Map from a Concrete DataModel to a List Model
		/// </summary>
		public override Func<DataModel.Package, IPackageModel> MapFromConcreteList => BaseModelMapper.MapPackageModelFromEntityList;
	}
}
