/*
 * Looks up, searches and saves price rounding rules by extending a generic base workflow for the
 * PriceRounding table. Get and the search filter narrow rows by the same four values: product key,
 * price point key, currency key and unit of measure. When saving, an override of the base save
 * step copies the rounding settings from the model onto the entity. GetDbSet and the three mapping
 * properties give the base class the table and the full, lite and list converters it uses to turn
 * entities into models.
 */
using System;
using System.Data.Entity;
using System.Linq;
using MileTro.DataModel;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using MileTro.Interfaces.Workflow;
using MileTro.Mapper;
using MileTro.Searching;

namespace MileTro.Workflow
{
	/// <summary>
	/// A workflow that interacts with the PriceRounding entity in the database.
	/// </summary>
	public class PriceRoundingWorkflow
		: WorkflowForBases<IPriceRoundingModel, IPriceRoundingSearchModel, IPriceRounding, PriceRounding>
			, IPriceRoundingWorkflow
	{
		/// <summary>
		/// The get function
		/// </summary>
		/// <param name="searchModel">The search model</param>
		/// <returns>The <see cref="IPriceRoundingModel" />.</returns>
		public IPriceRoundingModel Get(IPriceRoundingSearchModel searchModel)
		{
			// Queries the table directly, without the base filters, and applies the four filters
			// in sequence. Select maps each row with PriceRoundingMapper.Map, and FirstOrDefault
			// returns the first mapped match, or null when no row passes every filter.
			return EntityContext.PriceRoundings
				.FilterPricePointsByProductKey(searchModel.ProductKey)
				.FilterByPricePointKey(searchModel.PricePointKey)
				.FilterByCurrencyKey(searchModel.CurrencyKey)
				.FilterByUnitOfMeasure(searchModel.UnitOfMeasure)
				.Select(PriceRoundingMapper.Map)
				.FirstOrDefault();
		}

		/// <summary>
		/// The FilterQueryByModelExtension
		/// </summary>
		/// <param name="query">The query</param>
		/// <param name="search">The seach parms</param>
		/// <returns>The <see cref="IQueryable{PriceRounding}"/></returns>
		protected override IQueryable<PriceRounding> FilterQueryByModelExtension(IQueryable<PriceRounding> query, IPriceRoundingSearchModel search)
		{
			// Applies the base class filters first, then the same four filters that Get uses. Keep
			// these two chains in step so that a listing and a single lookup select rows by the
			// same rules.
			return base.FilterQueryByModelExtension(query, search)
				.FilterPricePointsByProductKey(search.ProductKey)
				.FilterByPricePointKey(search.PricePointKey)
				.FilterByCurrencyKey(search.CurrencyKey)
				.FilterByUnitOfMeasure(search.UnitOfMeasure);
		}
		#region Save
		/// <summary>
		/// The assign additional properties.
		/// </summary>
		/// <param name="entity">
		/// The entity.
		/// </param>
		/// <param name="model">
		/// The model.
		/// </param>
		/// <param name="timestamp">
		/// The timestamp.
		/// </param>
		protected override void AssignAdditionalProperties(IPriceRounding entity, IPriceRoundingModel model, DateTime timestamp)
		{
			// Calls the base step first so it can assign the shared properties before the
			// rounding-specific fields are set.
			base.AssignAdditionalProperties(entity, model, timestamp);
			// Each assignment overwrites the entity's value with the model's value, even when the
			// model's value is null or a default.
			entity.UnitOfMeasure = model.UnitOfMeasure;
			entity.PricePointKey = model.PricePointKey;
			entity.CurrencyKey = model.CurrencyKey;
			entity.ProductKey = model.ProductKey;
			// The three rounding settings are copied as they are and are not validated here.
			entity.RoundTo = model.RoundTo;
			entity.RoundHow = model.RoundHow;
			entity.RoundingAmount = model.RoundingAmount;
		}
		#endregion

		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="PriceRoundingWorkflow"/> class.
		/// </summary>
		public PriceRoundingWorkflow() { }
		/// <summary>
		/// Initializes a new instance of the <see cref="PriceRoundingWorkflow"/> class.
		/// </summary>
		/// <param name="context">The context.</param>
		public PriceRoundingWorkflow(IMileTroEntities context)
			: base(context) { }
		/// <summary>
		/// For internal use only when joining two workflows into a single transaction.
		/// </summary>
		/// <param name="context">The context.</param>
		/// <param name="altContext">The alt context.</param>
		public PriceRoundingWorkflow(IMileTroEntities context, IMileTroEntities altContext)
			: base(context, altContext) { }
		#endregion Constructors
		#region IWorkflowBase

		/// <summary>
		/// The GetDbSet
		/// </summary>
		/// <returns>The <see cref="IDbSet{PriceRounding}"/></returns>
		protected override IDbSet<PriceRounding> GetDbSet()
		{
			// Returns the same set that Get queries, so the base class reads and writes the table
			// that Get searches.
			return EntityContext.PriceRoundings;
		}

		/// <summary>
		/// Gets a function that is used to map an Entity to a Model.
		/// <para>Note this needs to be reversable with MapToConcrete.</para>
		/// </summary>
		public override Func<PriceRounding, IPriceRoundingModel> MapFromConcreteFull { get { return BaseModelMapper.MapPriceRoundingModelFromEntityFull; } }
		/// <summary>
		/// Gets a function that is used to map an Entity to a Model.
		/// <para>Note this needs to be reversable with MapToConcrete.</para>
		/// </summary>
		public override Func<PriceRounding, IPriceRoundingModel> MapFromConcreteLite { get { return BaseModelMapper.MapPriceRoundingModelFromEntityLite; } }
		/// <summary>
		/// Gets a function that is used to map an Entity to a Model.
		/// <para>Note this needs to be reversable with MapToConcrete.</para>
		/// </summary>
		public override Func<PriceRounding, IPriceRoundingModel> MapFromConcreteList { get { return BaseModelMapper.MapPriceRoundingModelFromEntityList; } }
		#endregion
	}
}
