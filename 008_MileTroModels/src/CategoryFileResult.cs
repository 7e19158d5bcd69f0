/*
 * Pairs a catalogue image with its clickable areas and a separate callout list. Areas starts
 * empty, but Callouts starts null. The interface views copy each list on read and cast each
 * element on write.
 */
using System.Collections.Generic;
using MileTro.Interfaces.Models;
using System.Linq;

namespace MileTro.Models
{
	public class CategoryFileResult : ICategoryFileResult
	{
		public CategoryFileResult()
		{
			Areas = new List<AreaModel>();
		}

		public string Image { get; set; }
		public List<AreaModel> Areas { get; set; }
		List<IAreaModel> ICategoryFileResult.Areas { get { return Areas?.ToList<IAreaModel>(); } set { Areas = value != null ? value.Cast<AreaModel>().ToList() : null; } }

		/// <summary>
		/// Used for testing purposes only. The resequence page view does not handle 
		/// </summary>
		public List<AreaModel> Callouts { get; set; }
		List<IAreaModel> ICategoryFileResult.Callouts { get { return Callouts?.ToList<IAreaModel>(); } set { Callouts = value != null ? value.Cast<AreaModel>().ToList() : null; } }
	}
}
