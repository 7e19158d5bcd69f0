/*
 * Builds one HTML image map per product model from a single exploded-view page and its clickable
 * areas, and hands back the finished markup as pairs of model ID and HTML when enumerated.
 * Enumeration runs three steps in a fixed order. First it groups the part rows by model, opening a
 * div, img and map block for each model and indexing parts by callout and callouts by SKU. Then it
 * appends one area tag per page area to every model's block. Finally it closes each block.
 */
namespace MileTro.Workflow
{
	using Interfaces.Models;
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Diagnostics;
	using System.Diagnostics.Contracts;
	using System.IO;
	using System.Linq;
	using System.Text;

	/// <summary>
	/// One part row for one model: the callout that ties it to a diagram area, plus the SKU,
	/// description and SEO name used to build its detail link.
	/// </summary>
	public class MapContent
	{
		public string Callout { get; set; }

		public string SKU { get; set; }

		public string Description { get; set; }

		public string ModelSEO { get; set; }

		public int ModelID { get; set; }
	}


	public class ModelSpecificExplodedViewMaker : IEnumerable<KeyValuePair<int, string>>
	{
		private readonly IPageObject page;
		private readonly IEnumerable<IAreaModel> areaModels;
		/// <summary>
		/// Keyed by model ID; only models present in the map content get a block, and the builders
		/// are filled in place across the three steps.
		/// </summary>
		private readonly Dictionary<int, StringBuilder> modelContent = new Dictionary<int, StringBuilder>();
		/// <summary>
		/// Shared across all models, so a later row with the same SKU overwrites the earlier
		/// callout.
		/// </summary>
		private readonly Dictionary<string, string> calloutMap = new Dictionary<string, string>();
		/// <summary>
		/// Per model, callout to part row; a repeated callout for one model keeps the last row.
		/// </summary>
		private readonly Dictionary<int, Dictionary<string, MapContent>> areamap = new Dictionary<int, Dictionary<string, MapContent>>();
		private readonly IEnumerable<MapContent> mapContent;

		public ModelSpecificExplodedViewMaker(IPageObject page, IEnumerable<IAreaModel> areaModels, IEnumerable<MapContent> mapContent)
		{
			this.page = page;
			this.areaModels = areaModels;
			this.mapContent = mapContent;
		}

		/// <summary>
		/// Blocks must be opened before areas are appended and closed only after, so these calls
		/// keep this order.
		/// </summary>
		public IEnumerator<KeyValuePair<int, string>> GetEnumerator()
		{
			modelContent.Clear();
			areamap.Clear();
			calloutMap.Clear();

			GenerateCollectionSetsFromMapContent();

			PopulateContentMaps();

			CloseContentMap();

			var result = modelContent.Select(elem => new KeyValuePair<int, string>(elem.Key, elem.Value.ToString())).GetEnumerator();

			Contract.Assume(result != null);
			return result;
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			var result = GetEnumerator();

			Contract.Assume(result != null);
			return result;
		}

		private String ExplodedViewName => page.SourceDocument ?? Path.GetFileNameWithoutExtension(page.Image);

		/// <summary>
		/// Last dash-separated token of the image file name, for example "pump-diagram-3.png" gives
		/// "3" and map name "Map3"; empty when there is no image or no token.
		/// </summary>
		private string Version
		{
			get
			{
				if (string.IsNullOrWhiteSpace(page.Image))
				{
					return string.Empty;
				}

				return Path.GetFileNameWithoutExtension(page.Image).Split(new[] { '-' }, StringSplitOptions.RemoveEmptyEntries).LastOrDefault() ?? string.Empty;
			}
		}

		private void GenerateCollectionSetsFromMapContent()
		{
			var fileNameWithoutExtension = Path.GetFileNameWithoutExtension(page.Image);
			var image = page.Image;
			var mapName = string.Format("Map{0}", Version);
			foreach (var item in mapContent)
			{
				Dictionary<string, MapContent> areas;
				if (!modelContent.ContainsKey(item.ModelID))
				{
					// Every model's block uses the same map name, taken from the page image.
					modelContent[item.ModelID] = new StringBuilder(string.Format("<div id='{0}'>\n" +
												"<img src='{1}' width='1000' height='1492' border='0' usemap='#{2}' />\n" +
												"<map name='{3}' id='{4}'>\n"
												, fileNameWithoutExtension
												, image
												, mapName
												, mapName
												, mapName));
					areamap[item.ModelID] = areas = new Dictionary<string, MapContent>();
				}
				else
				{
					areas = areamap[item.ModelID];
				}
				areas[item.Callout] = item;
				calloutMap[item.SKU] = item.Callout;
			}
		}

		private void PopulateContentMaps()
		{
			// Numbers page areas from 1; the same area gets the same id in every model's block.
			var num = 1;
			foreach (var area in areaModels)
			{
				var callout = GetCalloutFromArea(area);
				foreach (var kvp in modelContent)
				{
					// Null when the callout is blank or this model has no part with that callout,
					// which selects the fallback below.
					var detailArea = GetPageNumberForModelAndCallout(kvp.Key, callout);
					string href, title;
					if (detailArea != null)
					{
						href = string.Format("./Detail/{0}/{1}", detailArea.ModelSEO, detailArea.SKU);
						// The part description wins, then the area title, then a fixed prompt.
						title = detailArea.Description ?? area.Title ?? "Click To View Details";
					}
					else
					{
						href = area.PageNumber;
						title = area.Title;
					}
					kvp.Value.Append(
						string.Format(
							"<area id='Area-{0}' callout='{1}' shape='{2}' coords='{3}' title='{4}' href='{5}' />\n"
							, (num).ToString().Trim(), callout, area.Shape, area.ToString(), title?.Replace("'", "&#39;"), href));
				}
				num++;
			}
		}

		/// <summary>
		/// Takes an explicit callout first; otherwise it derives one from the area link, or returns
		/// empty when there is no link or no match.
		/// </summary>
		private string GetCalloutFromArea(IAreaModel area)
		{
			if (!string.IsNullOrWhiteSpace(area.Callout))
			{
				return area.Callout;
			}

			if (string.IsNullOrWhiteSpace(area.PageNumber))
			{
				return string.Empty;
			}

			/*	Code fork to support either an internal page or a link to a product.
			 */
			string sku;
			// The offset 7 skips "Search=", so "./Products?Search=ab12" yields "AB12", which is
			// then looked up as a SKU.
			var index = area.PageNumber.LastIndexOf("Search=", StringComparison.InvariantCultureIgnoreCase);
			if (index >= 0)
			{
				sku = area.PageNumber.Substring(index + 7).ToUpper();
				Debug.WriteLine(string.Format("SKU={0} / {1}", area.PageNumber, sku));
				return SkuToCallout(sku);
			}

			// Text after "#" is used as the callout itself and is not looked up.
			index = area.PageNumber.LastIndexOf("#", StringComparison.Ordinal);
			if (index >= 0)
			{
				sku = area.PageNumber.Substring(index + 1);
				Debug.WriteLine(string.Format("SKU={0} / {1}", area.PageNumber, sku));
				return sku;
			}

			// The last path segment is treated as a SKU, so "./Detail/x/AB12" looks up "AB12".
			index = area.PageNumber.LastIndexOf("/", StringComparison.Ordinal);
			if (index < 0)
			{
				return string.Empty;
			}

			sku = area.PageNumber.Substring(index + 1);
			Debug.WriteLine(string.Format("SKU={0} / {1}", area.PageNumber, sku));
			return SkuToCallout(sku);
		}

		/// <summary>
		/// Returns empty for a blank or unknown SKU; the lookup uses the dictionary's default
		/// case-sensitive comparison.
		/// </summary>
		private string SkuToCallout(string sku)
		{
			string callout;
			if (!string.IsNullOrWhiteSpace(sku) && calloutMap.TryGetValue(sku, out callout))
			{
				return callout;
			}

			return string.Empty;
		}

		private MapContent GetPageNumberForModelAndCallout(int model, string callout)
		{
			if (string.IsNullOrWhiteSpace(callout))
			{
				return null;
			}

			Dictionary<string, MapContent> areas;
			if (!areamap.TryGetValue(model, out areas))
			{
				return null;
			}
			MapContent dictionaryKeyCallout;
			return areas.TryGetValue(callout, out dictionaryKeyCallout) ? dictionaryKeyCallout : null;
		}

		/// <summary>
		/// Appends the closing map and div tags to every model's block.
		/// </summary>
		private void CloseContentMap()
		{
			foreach (var value in modelContent.Values)
			{
				value.Append("</map>\n</div>");
			}
		}
	}
}
