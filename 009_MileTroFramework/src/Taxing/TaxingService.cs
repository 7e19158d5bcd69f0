using System.Collections.Generic;
using System.Linq;
using MileTro.Models;
using ServiceStack;

namespace MileTro.Framework.Taxing
{
	/// <summary>
	/// Tax Country service
	/// </summary>
	public class TaxCountryService : MileTroServiceBase
	{
		/// <summary>
		/// Use to get a TaxCountry
		/// </summary>
		public List<TaxCountryModel> Any(GetTaxCountries request)
		{
			int count;
			int recordCount;
			return Workflows.TaxCountries.Search(request, false, out count, out recordCount).Cast<TaxCountryModel>().ToList();
		}

		/// <summary>
		/// Use to get a TaxCountry
		/// </summary>
		public TaxCountryModel Any(GetTaxCountry request)
		{
			return (TaxCountryModel)Workflows.TaxCountries.Get(request.ID);
		}

		/// <summary>
		/// Use to create a TaxCountry
		/// </summary>
		public TaxCountryModel Any(CreateTaxCountry request)
		{
			return (TaxCountryModel)Workflows.TaxCountries.Create(request);
		}

		/// <summary>
		/// Use to update a TaxCountry
		/// </summary>
		public TaxCountryModel Any(UpdateTaxCountry request)
		{
			return (TaxCountryModel)Workflows.TaxCountries.Update(request);
		}

		/// <summary>
		/// Use to deactivate an TaxCountry
		/// </summary>
		public void Any(DeactivateTaxCountry request)
		{
			Workflows.TaxCountries.Deactivate(request.ID);
		}
	}

	/// <summary>
	/// TaxDistrict Service
	/// </summary>
	public class TaxDistrictService : MileTroServiceBase
	{
		/// <summary>
		/// Use to get a TaxDistrict
		/// </summary>
		/// <returns>The Tax Districts</returns>
		public List<TaxDistrictModel> Any(GetTaxDistricts request)
		{
			int count;
			int recordCount;
			return Workflows.TaxDistricts.Search(request, false, out count, out recordCount).Cast<TaxDistrictModel>().ToList();
		}

		/// <summary>
		/// Use to get a TaxDistrict
		/// </summary>
		/// <returns>The Tax District</returns>
		public TaxDistrictModel Any(GetTaxDistrict request)
		{
			return (TaxDistrictModel)Workflows.TaxDistricts.Get(request.ID);
		}

		/// <summary>
		/// Use to create a TaxDistrict
		/// </summary>
		/// <returns>The Created Tax District</returns>
		public TaxDistrictModel Any(CreateTaxDistrict request)
		{
			return (TaxDistrictModel)Workflows.TaxDistricts.Create(request);
		}

		/// <summary>
		/// Use to update a TaxDistrict
		/// </summary>
		/// <returns>The Updated TaxDistrict</returns>
		public TaxDistrictModel Any(UpdateTaxDistrict request)
		{
			return (TaxDistrictModel)Workflows.TaxDistricts.Update(request);
		}

		/// <summary>
		/// Use to deactivate an TaxDistrict
		/// </summary>
		public void Any(DeactivateTaxDistrict request)
		{
			Workflows.TaxDistricts.Deactivate(request.ID);
		}
	}

	/// <summary>
	/// Tax Region Service
	/// </summary>
	public class TaxRegionService : MileTroServiceBase
	{
		/// <summary>
		/// Use to get a TaxRegion
		/// </summary>
		public List<TaxRegionModel> Any(GetTaxRegions request)
		{
			int count;
			int recordCount;
			return Workflows.TaxRegions.Search(request, false, out count, out recordCount).Cast<TaxRegionModel>().ToList();
		}

		/// <summary>
		/// Use to get a TaxRegion
		/// </summary>
		public TaxRegionModel Any(GetTaxRegion request)
		{
			return (TaxRegionModel)Workflows.TaxRegions.Get(request.ID);
		}

		/// <summary>
		/// Use to create a TaxRegion
		/// </summary>
		public TaxRegionModel Any(CreateTaxRegion request)
		{
			return (TaxRegionModel)Workflows.TaxRegions.Create(request);
		}

		/// <summary>
		/// Use to update a TaxRegion
		/// </summary>
		public TaxRegionModel Any(UpdateTaxRegion request)
		{
			return (TaxRegionModel)Workflows.TaxRegions.Update(request);
		}

		/// <summary>
		/// Use to deactivate an TaxRegion
		/// </summary>
		public void Any(DeactivateTaxRegion request)
		{
			Workflows.TaxRegions.Deactivate(request.ID);
		}
	}

	/// <summary>
	/// Use to get tax countries
	/// </summary>
	[Route("/Geography/TaxCountry", "GET", Summary = "Use to get tax countries")]
	public class GetTaxCountries : TaxCountrySearchModel, IReturn<List<TaxCountryModel>> { }

	/// <summary>
	/// Use to get a specific tax country
	/// </summary>
	[Route("/Geography/TaxCountry/{ID}", "GET", Summary = "Use to get a specific tax country")]
	public class GetTaxCountry : ImplementsID, IReturn<TaxCountryModel> { }

	/// <summary>
	/// Use to create tax country
	/// </summary>
	[Authenticate]
	[Route("/Geography/TaxCountry/Create", "POST", Summary = "Use to create tax country")]
	public class CreateTaxCountry : TaxCountryModel, IReturn<TaxCountryModel> { }

	/// <summary>
	/// Use to update tax country
	/// </summary>
	[Authenticate]
	[Route("/Geography/TaxCountry/{ID}", "POST", Summary = "Use to update tax country")]
	public class UpdateTaxCountry : TaxCountryModel, IReturn<TaxCountryModel> { }

	/// <summary>
	/// Use to deactivate a specific tax country
	/// </summary>
	[Authenticate]
	[Route("/Geography/TaxCountry/{ID}/Deactivate", "POST", Summary = "Use to deactivate a specific tax country")]
	public class DeactivateTaxCountry : ImplementsID, IReturnVoid { }

	/// <summary>
	/// Use to get tax districts
	/// </summary>
	[Route("/Geography/TaxDistrict", "GET", Summary = "Use to get tax districts")]
	public class GetTaxDistricts : TaxDistrictSearchModel, IReturn<List<TaxDistrictModel>> { }

	/// <summary>
	/// Use to get a specific tax district
	/// </summary>
	[Route("/Geography/TaxDistrict/{ID}", "GET", Summary = "Use to get a specific tax district")]
	public class GetTaxDistrict : ImplementsID, IReturn<TaxDistrictModel> { }

	/// <summary>
	/// Use to create tax district
	/// </summary>
	[Authenticate]
	[Route("/Geography/TaxDistrict/Create", "POST", Summary = "Use to create tax district")]
	public class CreateTaxDistrict : TaxDistrictModel, IReturn<TaxDistrictModel> { }

	/// <summary>
	/// Use to update tax district
	/// </summary>
	[Authenticate]
	[Route("/Geography/TaxDistrict/{ID}", "POST", Summary = "Use to update tax district")]
	public class UpdateTaxDistrict : TaxDistrictModel, IReturn<TaxDistrictModel> { }

	/// <summary>
	/// Use to deactivate a tax district
	/// </summary>
	[Authenticate]
	[Route("/Geography/TaxDistrict/{ID}/Deactivate", "POST", Summary = "Use to deactivate a tax district")]
	public class DeactivateTaxDistrict : ImplementsID, IReturnVoid { }

	/// <summary>
	/// Use to get tax regions
	/// </summary>
	[Route("/Geography/TaxRegion", "GET", Summary = "Use to get tax regions")]
	public class GetTaxRegions : TaxRegionSearchModel, IReturn<List<TaxRegionModel>> { }

	/// <summary>
	/// Use to get a specific tax region
	/// </summary>
	[Route("/Geography/TaxRegion/{ID}", "GET", Summary = "Use to get a specific tax region")]
	public class GetTaxRegion : ImplementsID, IReturn<TaxRegionModel> { }

	/// <summary>
	/// Use to create tax region
	/// </summary>
	[Authenticate]
	[Route("/Geography/TaxRegion/Create", "POST", Summary = "Use to create tax region")]
	public class CreateTaxRegion : TaxRegionModel, IReturn<TaxRegionModel> { }

	/// <summary>
	/// Use to update tax region
	/// </summary>
	[Authenticate]
	[Route("/Geography/TaxRegion/{ID}", "POST", Summary = "Use to update tax region")]
	public class UpdateTaxRegion : TaxRegionModel, IReturn<TaxRegionModel> { }

	/// <summary>
	/// Use to deactivate a specific tax region
	/// </summary>
	[Authenticate]
	[Route("/Geography/TaxRegion/{ID}/Deactivate", "POST", Summary = "Use to deactivate a specific tax region")]
	public class DeactivateTaxRegion : ImplementsID, IReturnVoid { }
}
