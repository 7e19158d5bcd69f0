/*
 * Manages zip code records on the plain workflow base rather than the nameable one. It points the
 * base at the ZipCodes set, narrows searches by the search model's ZipCode, and copies location
 * and time-zone fields from model to entity on write. No related records are looked up, so a write
 * depends only on the model's own values.
 */
#region

using System;
using System.Data.Entity;
using System.Linq;
using MileTro.DataModel;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using MileTro.Interfaces.Providers;
using MileTro.Interfaces.Workflow;
using MileTro.Mapper;
using MileTro.Searching;

#endregion

namespace MileTro.Workflow
{
	public class ZipCodeWorkflow : WorkflowForBases<IZipCodeModel, IZipCodeSearchModel, IZipCode, ZipCode>, IZipCodeWorkflow
	{
		

		protected override IQueryable<ZipCode> FilterQueryByModelExtension(IQueryable<ZipCode> query, IZipCodeSearchModel search)
		{
			// The base filters run first, and then the ZipCode value from the search model is
			// applied as one further filter.
			return base.FilterQueryByModelExtension(query, search).FilterZipCodesByZipCode(search.ZipCode);
		}


		/// <summary>
		/// Runs the base assignment first and then copies each field directly. Nothing is checked
		/// or skipped, so a null or default value in the model overwrites whatever the entity held,
		/// including Latitude and Longitude.
		/// </summary>
		protected override void AssignAdditionalProperties(IZipCode entity, IZipCodeModel model, DateTime timestamp)
		{
			base.AssignAdditionalProperties(entity, model, timestamp);

			entity.ZipCode1 = model.ZipCode1;
			entity.ZipType = model.ZipType;
			entity.CityName = model.CityName;
			entity.CityType = model.CityType;

			entity.CountyName = model.CountyName;
			entity.CountyFIPS = model.CountyFIPS;
			entity.StateName = model.StateName;
			entity.StateAbbreviation = model.StateAbbreviation;
			entity.StateFIPS = model.StateFIPS;
			entity.MSACode = model.MSACode;
			entity.AreaCode = model.AreaCode;
			entity.TimeZone = model.TimeZone;
			entity.UTC = model.UTC;
			entity.DST = model.DST;
			entity.Latitude = model.Latitude;
			entity.Longitude = model.Longitude;
		}



		/// <summary>
		/// The parameterless constructor relies on the base class for its context. The other two
		/// forward one or two entity contexts unchanged.
		/// </summary>
		public ZipCodeWorkflow() {}

		public ZipCodeWorkflow(IMileTroEntities context) : base(context) {}

		public ZipCodeWorkflow(IMileTroEntities context, IMileTroEntities altContext) : base(context, altContext) {}



		/// <summary>
		/// The inherited query and save logic for zip codes operate on this set.
		/// </summary>
		protected override IDbSet<ZipCode> GetDbSet()
		{
			return EntityContext.ZipCodes;
		}

		/// <summary>
		/// These three overrides hand the base the full, lite and list mappers it uses to turn
		/// ZipCode entities into models.
		/// </summary>
		public override Func<ZipCode, IZipCodeModel> MapFromConcreteFull { get { return BaseModelMapper.MapZipCodeModelFromEntityFull; } }
		public override Func<ZipCode, IZipCodeModel> MapFromConcreteLite { get { return BaseModelMapper.MapZipCodeModelFromEntityLite; } }
		public override Func<ZipCode, IZipCodeModel> MapFromConcreteList { get { return BaseModelMapper.MapZipCodeModelFromEntityList; } }
	}
}
