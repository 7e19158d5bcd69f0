/*
 * One row of the product import check: the product found for a searched combination.
 */
using MileTro.Interfaces.Models;

namespace MileTro.Models
{
	public class ImportSearchResultModel : IImportSearchResultModel
	{
		public int? ProductID { get; set; }
		public string ProductKey { get; set; }
		public string ProductName { get; set; }
	}
}
