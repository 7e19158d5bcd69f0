/*
 * District record tied to a parent region by RegionID and nested Region, with flattened region
 * key, code and name, and its tax districts.
 */
using System.Collections.Generic;
using System.Linq;
using MileTro.Interfaces.Models;
using ServiceStack;

namespace MileTro.Models
{
	public class DistrictModel : NameableBaseModel, IDistrictModel
	{
		public string Code { get; set; }
		public int RegionID { get; set; }
		public RegionModel Region { get; set; }
		IRegionModel IDistrictModel.Region { get { return Region; } set { Region = (RegionModel)value; } }
		public string RegionKey { get; set; }
		public string RegionCode { get; set; }
		public string RegionName { get; set; }
		public List<TaxDistrictModel> TaxDistricts { get; set; }
		/// <summary>
		/// The interface getter copies into a new list, so changes made there are not kept; the
		/// setter copies back, keeping null as null.
		/// </summary>
		List<ITaxDistrictModel> IDistrictModel.TaxDistricts { get { return TaxDistricts == null ? null : TaxDistricts.ToList<ITaxDistrictModel>(); } set { TaxDistricts = value != null ? value.Cast<TaxDistrictModel>().ToList() : null; } }
	}
}
