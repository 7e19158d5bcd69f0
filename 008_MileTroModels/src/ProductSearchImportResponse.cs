/*
 * Flat record for one imported product search row: an integer ID plus manufacturer, heater, model,
 * function, product, callout and source document text.
 */
namespace MileTro.Models
{
	public class ProductSearchImportResponse
	{
		public int ID { get; set; }
		public string ManufacturerName { get; set; }
		public string HeaterName { get; set; }
		public string ModelCode { get; set; }
		public string Function { get; set; }
		public string ProductCode { get; set; }
		public string ProductName { get; set; }
		public string Callout { get; set; }
		public string SourceDocument { get; set; }
	}
}
