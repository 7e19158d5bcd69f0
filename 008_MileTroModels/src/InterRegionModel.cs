/*
 * Links two regions, a key region and a related region, by ID and by nested model, with free-text
 * notes on the link.
 */
using MileTro.Interfaces.Models;

namespace MileTro.Models
{
	public class InterRegionModel : BaseModel, IInterRegionModel
	{
		public string Notes { get; set; }
		public int KeyRegionID { get; set; }
		public RegionModel KeyRegion { get; set; }
		/// <summary>
		/// Assigning a value that is not a RegionModel through the interface throws
		/// InvalidCastException.
		/// </summary>
		IRegionModel IInterRegionModel.KeyRegion { get { return KeyRegion; } set { KeyRegion = (RegionModel)value; } }
		public int RelationRegionID { get; set; }
		public RegionModel RelationRegion { get; set; }
		IRegionModel IInterRegionModel.RelationRegion { get { return RelationRegion; } set { RelationRegion = (RegionModel)value; } }
	}
}
