/*
 * Resolves address models against the country, region and district reference data and finds a
 * user's most recently used addresses, on top of the shared contactable workflow base.
 * ResolveAddress runs the three Relate steps in a fixed order, and each one looks up its entity
 * through the matching injected workflow and copies the result back onto the model in place.
 * GetRecentlyUsedAddressModel reads sales orders first and falls back to the user record when the
 * user has no orders.
 */
namespace MileTro.Workflow
{
	using MileTro.Interfaces.DataModel;
	using MileTro.Interfaces.Models;
	using MileTro.Interfaces.Workflow;
	using MileTro.Mapper;
	using MileTro.Models;
	using System;
	using System.Data.Entity;
	using System.Diagnostics.Contracts;
    using System.Linq;

	public class AddressWorkflow : WorkflowForContactableBases<IAddressModel, IAddressSearchModel, IAddress, DataModel.Address>, IAddressWorkflow
	{
		/// <summary>
		/// Lookup workflows used by the Relate methods; they are set once in a constructor and
		/// never reassigned.
		/// </summary>
		private ICountryWorkflow CountryWorkflow { get; }
		private IRegionWorkflow RegionWorkflow { get; }
		private IDistrictWorkflow DistrictWorkflow { get; }

		public IRecentlyUsedAddressModel GetRecentlyUsedAddressModel(string externalID)
		{
			// A null, empty or whitespace key returns null without querying the database.
			if (string.IsNullOrWhiteSpace(externalID))
			{
				return null;
			}

			// Orders are matched on the user's CustomKey; the fallback lookup below matches
			// UserName instead.
			var salesOrderResult = EntityContext.SalesOrders.Any(s => s.User.CustomKey == externalID);
			if (salesOrderResult)
			{
				// Only the newest order by CreatedDate is loaded, with the billing address and
				// shipment destination contacts eagerly included so the mapper can read them after
				// ToList. ToList runs before Select, so the mapping runs in memory rather than in
				// SQL.
				return EntityContext.SalesOrders
					.Include(so => so.BillingContact)
					.Include(so => so.BillingContact.Address)
					.Include(so => so.SalesItems)
					.Include(so => so.SalesItems.Select(soi => soi.Shipments))
					.Include(so => so.SalesItems.Select(soi => soi.Shipments.Select(sois => sois.Shipment)))
					.Include(so => so.SalesItems.Select(soi => soi.Shipments.Select(sois => sois.Shipment.DestinationContact)))
					.Where(s => s.User.CustomKey == externalID)
					.OrderByDescending(s => s.CreatedDate)
					.Take(1)
					.ToList()
					.Select(BaseModelMapper.MapRecentlyUsedAddressesFromSalesOrder)
					.FirstOrDefault();
			}

			// Reached only when no order exists for the key; null comes back if no user has that
			// UserName either.
			var userResult = EntityContext.Users
				.FirstOrDefault(u => u.UserName == externalID);

			return userResult == null ? null : BaseModelMapper.MapRecentlyUsedAddressesFromUser(userResult);
		}

		/// <summary>
		/// Returns without change when every country identifier is empty. Otherwise it tries, in
		/// order, CountryID, CountryCode, CountryCustomKey, Country.Code and Country.CustomKey, and
		/// the first match wins. An ID that matches nothing does not fail by itself: with CountryID
		/// 5 unknown and a CountryCode that matches, the model ends up with the found country's ID
		/// in place of 5.
		/// </summary>
		private void RelateCountry(IAddressModel model)
		{
			Contract.Requires<ArgumentNullException>(model != null);

			if (!model.CountryID.HasValue &&
				string.IsNullOrWhiteSpace(model.CountryCustomKey) &&
				string.IsNullOrWhiteSpace(model.CountryCode) &&
				string.IsNullOrWhiteSpace(model.Country?.Code) &&
				string.IsNullOrWhiteSpace(model.Country?.CustomKey))
				return;

			var country = model.CountryID.HasValue
				? CountryWorkflow.Get(model.CountryID.Value)
				: null;
			if (country == null && !string.IsNullOrWhiteSpace(model.CountryCode))
			{
				country = CountryWorkflow.GetByCode(model.CountryCode);
			}

			if (country == null && !string.IsNullOrWhiteSpace(model.CountryCustomKey))
			{
				country = CountryWorkflow.Get(model.CountryCustomKey);
			}

			if (country == null && !string.IsNullOrWhiteSpace(model.Country?.Code))
			{
				country = CountryWorkflow.GetByCode(model.Country?.Code);
			}

			if (country == null && !string.IsNullOrWhiteSpace(model.Country?.CustomKey))
			{
				country = CountryWorkflow.Get(model.Country?.CustomKey);
			}

			// The exception is thrown only after every supplied identifier has failed to match.
			if (country == null)
			{
				throw new ArgumentException("Must provide a CountryID that matches an existing Country");
			}

			// Overwrites all country fields from the found entity, so inconsistent input values
			// are replaced by the stored ones.
			model.Country = country;
			model.CountryID = country.ID;
			model.CountryCustomKey = country.CustomKey;
			model.CountryName = country.Name;
			model.CountryCode = country.Code;
		}

		/// <summary>
		/// Same fallback chain as RelateCountry, using RegionID, StateProvinceCode,
		/// RegionCustomKey, Region.Code and Region.CustomKey; the region code is written back into
		/// StateProvinceCode.
		/// </summary>
		private void RelateRegion(IAddressModel model)
		{
			Contract.Requires<ArgumentNullException>(model != null);

			if (!model.RegionID.HasValue &&
				string.IsNullOrWhiteSpace(model.RegionCustomKey) &&
				string.IsNullOrWhiteSpace(model.StateProvinceCode) &&
				string.IsNullOrWhiteSpace(model.Region?.CustomKey) &&
				string.IsNullOrWhiteSpace(model.Region?.Code))
				return;

			var region = model.RegionID.HasValue ? RegionWorkflow.Get(model.RegionID.Value) :  null;
			if (region == null && !string.IsNullOrWhiteSpace(model.StateProvinceCode))
			{
				region = RegionWorkflow.GetByCode(model.StateProvinceCode);
			}

			if (region == null && !string.IsNullOrWhiteSpace(model.RegionCustomKey))
			{
				region = RegionWorkflow.Get(model.RegionCustomKey);
			}

			if (region == null && !string.IsNullOrWhiteSpace(model.Region?.Code))
			{
				region = RegionWorkflow.GetByCode(model.Region?.Code);
			}

			if (region == null && !string.IsNullOrWhiteSpace(model.Region?.CustomKey))
			{
				region = RegionWorkflow.Get(model.Region?.CustomKey);
			}

			if (region == null)
			{
				throw new ArgumentException("Must provide a RegionID that matches an existing Region");
			}

			model.Region = region;
			model.RegionID = region.ID;
			model.RegionCustomKey = region.CustomKey;
			model.RegionName = region.Name;
			model.StateProvinceCode = region.Code;
		}

		/// <summary>
		/// Same fallback chain as RelateCountry, using DistrictID, DistrictCode, DistrictCustomKey,
		/// District.Code and District.CustomKey; unlike the others, no name field is copied back.
		/// </summary>
		private void RelateDistrict(IAddressModel model)
		{
			Contract.Requires<ArgumentNullException>(model != null);

			if (!model.DistrictID.HasValue &&
				string.IsNullOrWhiteSpace(model.DistrictCode) &&
				string.IsNullOrWhiteSpace(model.DistrictCustomKey) &&
				string.IsNullOrWhiteSpace(model.District?.Code) &&
				string.IsNullOrWhiteSpace(model.District?.CustomKey))
				return;

			var district = model.DistrictID.HasValue ? DistrictWorkflow.Get(model.DistrictID.Value) : null;
			if (district == null && !string.IsNullOrWhiteSpace(model.DistrictCode))
			{
				district = DistrictWorkflow.GetByCode(model.DistrictCode);
			}

			if (district == null && !string.IsNullOrWhiteSpace(model.DistrictCustomKey))
			{
				district = DistrictWorkflow.Get(model.DistrictCustomKey);
			}

			if (district == null && !string.IsNullOrWhiteSpace(model.District?.Code))
			{
				district = DistrictWorkflow.GetByCode(model.District?.Code);
			}

			if (district == null && !string.IsNullOrWhiteSpace(model.District?.CustomKey))
			{
				district = DistrictWorkflow.Get(model.District?.CustomKey);
			}

			if (district == null)
			{
				throw new ArgumentException("if set, must provide a District Value that matches an existing District");
			}

			model.District = district;
			model.DistrictID = district.ID;
			model.DistrictCustomKey = district.CustomKey;
			model.DistrictCode = district.Code;
		}

		/// <summary>
		/// Mutates and returns the same instance. If a later step throws, the fields already
		/// resolved by earlier steps stay changed on the caller's model.
		/// </summary>
		public IAddressModel ResolveAddress(IAddressModel model)
		{
			Contract.Requires<ArgumentNullException>(model != null);

			RelateCountry(model);
			RelateRegion(model);
			RelateDistrict(model);
			return model;
		}

		/// <summary>
		/// Resolves the lookup workflows from the global container; the other constructors take
		/// them injected.
		/// </summary>
		public AddressWorkflow() : base()
		{
			CountryWorkflow = RegistryLoader.ContainerInstance.GetInstance<ICountryWorkflow>();
			DistrictWorkflow = RegistryLoader.ContainerInstance.GetInstance<IDistrictWorkflow>();
			RegionWorkflow = RegistryLoader.ContainerInstance.GetInstance<IRegionWorkflow>();
		}

		public AddressWorkflow(IMileTroEntities context, ICountryWorkflow countryWorkflow, IDistrictWorkflow districtWorkflow, IRegionWorkflow regionWorkflow) : base(context)
		{
			CountryWorkflow = countryWorkflow;
			DistrictWorkflow = districtWorkflow;
			RegionWorkflow = regionWorkflow;
		}

		public AddressWorkflow(IMileTroEntities context, IMileTroEntities altContext, ICountryWorkflow countryWorkflow, IDistrictWorkflow districtWorkflow, IRegionWorkflow regionWorkflow) : base(context, altContext)
		{
			CountryWorkflow = countryWorkflow;
			DistrictWorkflow = districtWorkflow;
			RegionWorkflow = regionWorkflow;
		}

		protected override IDbSet<DataModel.Address> GetDbSet()
		{
			return EntityContext.Addresses;
		}

		/// <summary>
		/// Full, Lite and List mappings are the ones the base class uses for the different levels
		/// of detail.
		/// </summary>
		public override Func<DataModel.Address, IAddressModel> MapFromConcreteFull => BaseModelMapper.MapAddressModelFromEntityFull;
		public override Func<DataModel.Address, IAddressModel> MapFromConcreteLite => BaseModelMapper.MapAddressModelFromEntityLite;
		public override Func<DataModel.Address, IAddressModel> MapFromConcreteList => BaseModelMapper.MapAddressModelFromEntityList;
	}
}
