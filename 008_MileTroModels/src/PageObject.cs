/*
 * Holds a page's image, its source document and a HeaterID value.
 */
using MileTro.Interfaces.Models;

namespace MileTro.Models
{
	public class PageObject : IPageObject
	{
		public int HeaterID { get; set; }
		public string SourceDocument { get; set; }
		public string Image { get; set; }
	}
}
