/*
 * Reads and writes clickable image-map areas for exploded-view images. GetCategoryFileFromImage
 * picks the newer of two HTML sources for an image: a repository file (or category sidebar
 * content), or a stored map div. It parses each area element into an AreaModel, fills in missing
 * callouts and names from a callout list derived from the image's source-document name, and
 * expands coordinates into point lists. SaveCategoryArea goes the other way: it turns area models
 * into per-category HTML and merges that into each category's sidebar content, replacing the div
 * whose id matches the image file name. The file-name helpers decide which source document, model
 * name and sort order an image belongs to.
 */
using HtmlAgilityPack;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using MileTro.Core;
using System.IO;
using MileTro.Interfaces.Models;
using MileTro.Models;
using System.Configuration;
using System.Diagnostics;
using MileTro.DataModel;
using MileTro.Interfaces.Workflow;

namespace MileTro.Workflow
{
    public partial class ExplodedWorkflow : WorkflowBase, IExplodedWorkflow
    {
        /// <summary>
        /// Returns the image, its parsed areas and its callouts. When both sources carry the same
        /// timestamp, the existing map is used because the comparison is strict. When the chosen
        /// source is blank, the image path itself becomes Image and Areas is empty.
        /// </summary>
        public ICategoryFileResult GetCategoryFileFromImage(string imagePath)
        {
            var document = new HtmlDocument();
            DateTime date1, date2;
            var content = GetCategoryFileContent(imagePath, out date1);
            var map = GetExistingAreaMap(imagePath, out date2);
            var result = date1 > date2 ? content : map;
            // Callouts are gathered before the emptiness check because both return paths include
            // them.
            var callouts = CreateAreasFromImagePath(imagePath).ToList();

            if (string.IsNullOrWhiteSpace(result))
            {
                return new CategoryFileResult
                {
                    Image = imagePath,
                    Areas = new List<AreaModel>(),
                    Callouts = callouts
                };
            }

            document.LoadHtml(result);
            // GetAreas is lazy, so Backfill runs for each area during this ToList, looking up
            // missing callouts in the callouts list.
            var areas = GetAreas(document, callouts).OrderBy(x => x.Callout).ToList();

            return new CategoryFileResult
            {
                Image = GetImage(document),
                Areas = areas.ToList(),
                Callouts = callouts.Count == 0 
                           ? ConvertAreasToCallouts(areas).ToList() 
                           : callouts
            };
        }

        /// <summary>
        /// Keeps only areas whose normalized callout is not blank. Name becomes the area's original
        /// callout with a leading '-' added if absent, Callout becomes the normalized text, and the
        /// other fields are copied.
        /// </summary>
        private static IEnumerable<AreaModel> ConvertAreasToCallouts(IEnumerable<AreaModel> source)
        {
            return source.Select(area => new
                {
                    area,
                    callout = NormalizeCallout(area)
                })
                .Where(a => !string.IsNullOrWhiteSpace(a.callout))
                .Select(a => new AreaModel
                {
                    Name = a.area.Callout.StartsWith("-") ? a.area.Callout : "-" + a.area.Callout,
                    Title = a.area.Title,
                    PageNumber = a.area.PageNumber,
                    Type = a.area.Type,
                    Coords = a.area.Coords,
                    Callout = a.callout
                });
        }

        /// <summary>
        /// Example: Callout "-C0-5" with PageNumber "P12" gives "P12-5", since Substring(4) skips
        /// "-C0-". Callout "-C7-Bolt" gives "7-Bolt". With no "-C", PageNumber "P12" and Title
        /// "Bolt" give "P12-Bolt", while a PageNumber starting with '_' gives empty, which drops
        /// the area.
        /// </summary>
        private static string NormalizeCallout(IAreaModel area)
        {
            if (area.Callout.StartsWith("-C0"))
            {
                return (string.Format("{0}-{1}", area.PageNumber, area.Callout.Substring(4)))
                    .Truncate(32);
            }

            // Check indexOf "-C"
            int indexOf = area.Callout.IndexOf("-C", StringComparison.Ordinal);
            if (indexOf >= 0) return area.Callout.Substring(indexOf + 2).Truncate(32);
                // Assume we have a sku
            return area.PageNumber.StartsWith("_") ? string.Empty : string.Format("{0}-{1}", area.PageNumber, area.Title);
        }

        /// <summary>
        /// Uses the image's source-document name to fetch callouts and removes duplicates with
        /// CalloutEqualityComparer. If the call throws, the message goes to the console and an
        /// empty sequence is returned.
        /// </summary>
        private IEnumerable<AreaModel> CreateAreasFromImagePath(string imagePath)
        {
            var sourceDocument = ExtractSourceDocumentFromName(imagePath);

            try
            {
                return GetPartsCallouts(sourceDocument).Distinct(new CalloutEqualityComparer());
            }
            catch(Exception ex)
            {
                Console.WriteLine(ex.Message);
                return Enumerable.Empty<AreaModel>();
            }
        }

        /// <summary>
        /// Cuts the file name at its last '_' or '-'. For example, "Manual-12_3.png" gives
        /// "Manual-12", and a name with neither character is returned whole.
        /// </summary>
        private static string ExtractSourceDocumentFromName(string imagePath)
        {
            var fileName = Path.GetFileNameWithoutExtension(imagePath);
            // Path.GetFileNameWithoutExtension returns null only for a null path.
            if (fileName == null) return null;
            var lastIndexOf = fileName.LastIndexOfAny(new[] { '_', '-' });
            return lastIndexOf < 0 ? fileName : fileName.Substring(0, lastIndexOf);
        }

        /// <summary>
        /// GetExistingAreaMaps supplies both the stored HTML and its timestamp. Only the div whose
        /// id equals the image file name without extension is returned, or null if there is none.
        /// </summary>
        private string GetExistingAreaMap(string imagename, out DateTime lastUpdated)
        {
            var imageId = Path.GetFileNameWithoutExtension(imagename);
            var result = GetExistingAreaMaps(imagename, out lastUpdated);
            if (string.IsNullOrWhiteSpace(result)) return null;
            var document = new HtmlDocument();
            document.LoadHtml(result);
            // ReSharper disable once PossibleNullReferenceException
            var node = document.DocumentNode.Descendants("div").FirstOrDefault(x => x.Id == imageId);
            return node != null ? node.OuterHtml : null;
        }

        /// <summary>
        /// Returns the src of the first img element, or empty when there is no img or no src.
        /// </summary>
        private static string GetImage(HtmlDocument document)
        {
            var node = document.DocumentNode.Descendants("img").FirstOrDefault();
            // ReSharper disable once PossibleNullReferenceException
            return node != null ? node.GetAttributeValue("src", string.Empty) : string.Empty;
        }

        /// <summary>
        /// Yields one model per area element in document order. areaCount is that area's 1-based
        /// position, used by Backfill to build names.
        /// </summary>
        private IEnumerable<AreaModel> GetAreas(HtmlDocument document, List<AreaModel> callouts)
        {
            int areaCount = 0;
            foreach (var node in document.DocumentNode.Descendants("area"))
            {
                var model = new AreaModel();
                var coords = string.Empty;
                foreach (var attrib in node.Attributes)
                {
                    switch (attrib.Name)
                    {
                        case "name":
                            model.Name = attrib.Value;
                            break;
                        case "title":
                            model.Title = attrib.Value;
                            break;
                        case "shape":
                            model.Type = attrib.Value.ToLower();
                            break;
                        case "callout":
                            model.Callout = MakeCallout(attrib.Value);
                            break;
                        case "pagenumber":
                        case "href":
                            // Whichever of pagenumber or href comes first in the attribute order
                            // and is not blank wins.
                            if (string.IsNullOrWhiteSpace(model.PageNumber)) model.PageNumber = MakeHref(attrib.Value);
                            break;
                        case "popup_descriptions":
                            // popup_descriptions overwrites any earlier value and may hold several
                            // ';'-separated skus, which Backfill later reduces to the first.
                            model.PageNumber = ExtractSkuFromPopupDesscription(attrib.Value);
                            Debug.WriteLine(model.PageNumber);
                            break;
                        case "coords":
                            coords = attrib.Value;
                            break;
                    }
                }
                // Backfill needs callout, title and page number already read, so it runs only
                // after every attribute has been seen. The pre-increment makes the first area 1.
                Backfill(callouts, model, ++areaCount);
                yield return CorrectCoords(model, coords);
            }
        }

        /// <summary>
        /// Keeps the last comma-separated piece of each ":::" segment. For example, "Pump,
        /// SKU1:::Seal, SKU2" gives "SKU1;SKU2".
        /// </summary>
        private static string ExtractSkuFromPopupDesscription(string attrib)
        {
            var segments = attrib
                .Split(new[] { ":::" }, StringSplitOptions.RemoveEmptyEntries);
            var popups = segments.Select(seg => seg.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).LastOrDefault()?.Trim())
                .Where(part => !string.IsNullOrWhiteSpace(part))
                .ToArray();
            var temp = popups.Aggregate(string.Empty, (current, part) => string.Format("{0};{1}", current, part));
            // Aggregate produces ";SKU1;SKU2", so the leading ';' is dropped. An input with no
            // usable pieces gives empty.
            return temp.Length > 0 ? temp.Substring(1) : string.Empty;
        }

        private static string MakeCallout(string value)
        {
            // A value starting with "Not " counts as having no callout.
            if (string.IsNullOrWhiteSpace(value) || value.StartsWith("Not ")) return string.Empty;
            return value;
        }

        /// <summary>
        /// "page?Search=XY9" gives "XY9", and "/catalog/parts/ABC123" gives "ABC123", the last path
        /// segment.
        /// </summary>
        private static string MakeHref(string value)
        {
            if (string.IsNullOrWhiteSpace(value)) return string.Empty;
            var index = value.LastIndexOf("Search=", StringComparison.Ordinal);
            return index >= 0 ? value.Substring(index + 7) : value.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries).LastOrDefault();
        }

        /// <summary>
        /// Does nothing for an area without a page number. Otherwise it reduces PageNumber to its
        /// first sku and ensures the area has a callout and a name, taken from its own callout, a
        /// '#' suffix, a matching callout entry, or the "Not linked." fallback.
        /// </summary>
        private static void Backfill(List<AreaModel> callouts, IAreaModel model, int areaCount)
        {
            if (string.IsNullOrWhiteSpace(model.PageNumber)) return;
            var skus = model.PageNumber.Split(new[] { ';' });
            // PageNumber keeps only the first sku, but skus still holds them all for the lookup
            // below.
            model.PageNumber = skus.FirstOrDefault();

            if (!string.IsNullOrWhiteSpace(model.Callout))
            {
                if (!model.Callout.StartsWith("-C"))
                {
                    // For example, callout "7" with title "Bolt" becomes "-C7-Bolt", and at
                    // position 3 Name becomes "A3-C7-Bolt".
                    model.Callout = string.Format("-C{0}-{1}", model.Callout, model.Title);
                }
                model.Name = model.Callout.Contains("Not ")
                                 ? string.Format("Area {0}", areaCount)
                                 : string.Format("A{0}{1}", areaCount, model.Callout).Truncate(32);
            }
            else
            {
                // This searches the already reduced PageNumber, so only the first sku's '#' suffix
                // is used.
                var position = model.PageNumber.LastIndexOf("#", StringComparison.Ordinal);
                // Best case - already captured.
                if (position >= 0)
                {
                    model.Callout = model.PageNumber.Substring(position + 1);
                    return;
                }
                // Tries every sku in order and takes the first callout entry whose PageNumber
                // matches exactly (ordinal, case-sensitive).
                foreach (var sku in skus)
                {
                    var series = callouts.FirstOrDefault(x => string.Equals(x.PageNumber, sku));
                    if (series == null) continue;
                    model.Callout = series.Name;
                    model.Name = string.Format("A{0}{1}", areaCount, model.Callout).Truncate(32);
                    return;
                }
                // With no callout, no '#' and no match, the area is marked as unlinked and keeps
                // any name it already had.
                model.Callout = "Not linked.";
                if (string.IsNullOrWhiteSpace(model.Name)) model.Name = string.Format("Area {0}", areaCount);
            }
        }

        /// <summary>
        /// Turns the raw coords string into points by shape. Example: rect "10,20,50,60" gives
        /// (10,20),(10,60),(50,60),(50,20). Other shape names, a blank type or blank coordinates
        /// leave the model unchanged.
        /// </summary>
        private static AreaModel CorrectCoords(AreaModel model, string coordinates)
        {
            if (string.IsNullOrWhiteSpace(model.Type) || string.IsNullOrWhiteSpace(coordinates)) return model;
            var coords = coordinates.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            try
            {
                switch (model.Type)
                {
                    case "rect": // Will have 4 points, left, top, right, bottom
                        // Too few values leave the model with no points and its original type.
                        if (coords.Length < 4) return model;
                        model.Coordinates.Add(new Coordinate(coords[0], coords[1]));
                        model.Coordinates.Add(new Coordinate(coords[0], coords[3]));
                        model.Coordinates.Add(new Coordinate(coords[2], coords[3]));
                        model.Coordinates.Add(new Coordinate(coords[2], coords[1]));
                        model.Type = "poly"; // Force this to poly. Found rects that existed in pic form but not in <area>
                        break;
                    case "circle":
                        if (coords.Length < 3) return model;
                        // Create pairs with a 4rd element to tell UI what to do
                        model.Coordinates.Add(new Coordinate(coords[0], coords[1]));
                        // The point list is then the centre followed by (radius, "-1").
                        model.Coordinates.Add(new Coordinate(coords[2], "-1"));
                        break;
                    case "poly":
                        // Pairs consecutive values; an odd trailing value is dropped, so
                        // "1,2,3,4,5" gives (1,2),(3,4).
                        for (int start = 0; start < coords.Length - 1; start += 2)
                        {
                            model.Coordinates.Add(new Coordinate(coords[start], coords[start + 1]));
                        }
                        break;
                }
            }
            catch(Exception ex)
            {
                // ReSharper disable once LocalizableElement
                System.Diagnostics.Debug.WriteLine(string.Format("Error in coordinate {0}.", ex.Message));
            }
            // Also reached after a caught exception, in which case the model holds only the points
            // added before it.
            return model;
        }

        /// <summary>
        /// Prefers the repository file and falls back to the category sidebar content. lastUpdated
        /// always comes from the repository attempt.
        /// </summary>
        private string GetCategoryFileContent(string imagePath, out DateTime lastUpdated)
        {
            var content = GetFromHtmlRepository(imagePath, out lastUpdated);
            return string.IsNullOrWhiteSpace(content)
                       ? GetAlternateCategoryFileContent(imagePath)
                       : content;
        }

        /// <summary>
        /// The source document is the text before the first '_', looked for in the folder named by
        /// the ExplodedViewSource setting. For example, "Manual_3.png" tries "Manual.htm" and then
        /// "Manual.html".
        /// </summary>
        private static string GetFromHtmlRepository(string imagePath, out DateTime lastUpdated)
        {
            var fileName = Path.GetFileNameWithoutExtension(imagePath);
            if (fileName != null)
            {
                var sourceDoc = fileName.Split(new[] { '_' }, StringSplitOptions.RemoveEmptyEntries).FirstOrDefault();
                var folder = ConfigurationManager.AppSettings["ExplodedViewSource"];
                var file = Path.Combine(folder, sourceDoc + ".htm");

                if (System.IO.File.Exists(file))
                {
                    lastUpdated = System.IO.File.GetLastWriteTime(file);
                    return System.IO.File.ReadAllText(file);
                }

                file = Path.Combine(folder, sourceDoc + ".html");

                if (System.IO.File.Exists(file))
                {
                    lastUpdated = System.IO.File.GetLastWriteTime(file);
                    return System.IO.File.ReadAllText(file);
                }
            }

            // MinValue makes a missing file compare as older than any dated map.
            lastUpdated = DateTime.MinValue;
            return null;
        }

        /// <summary>
        /// Takes the second '-' piece as the model name. For example, "X-M200-5" looks up the
        /// active category of type "Model" named "M200".
        /// </summary>
        private string GetAlternateCategoryFileContent(string imagePath)
        {
            var filename = Path.GetFileNameWithoutExtension(imagePath);
            if (filename == null) return null;
            var pieces = filename.Split(new[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
            // Fewer than three pieces gives empty rather than null.
            if (pieces.Length < 3) return string.Empty;
            var vSeries = pieces[pieces.Length - 1];
            int vSeriesId;
            int.TryParse(vSeries, out vSeriesId);
            var vModel = pieces[1];
            var model = EntityContext.Categories
                .FirstOrDefault(x => x.Active && x.Type.Name == "Model" && x.Name == vModel);
            // A missing category or blank sidebar gives empty.
            return !string.IsNullOrWhiteSpace(model?.SidebarContent) ? model.SidebarContent : string.Empty;
        }

        /// <summary>
        /// Builds an img element (blank src, fixed 1000x1695 size, usemap "#Map") followed by a map
        /// named "Map" holding one area per model.
        /// </summary>
        private HtmlDocument GetAreaDocument(IEnumerable<AreaModel> model)
        {
            var document = new HtmlDocument();
            // Loading a single space yields an empty document whose root node takes the img and
            // the map as siblings.
            document.LoadHtml(" ");
            var foobar = document.DocumentNode;
            var img = document.CreateElement("img");
            img.Attributes.Add("src", string.Empty);
            img.Attributes.Add("width", "1000");
            img.Attributes.Add("height", "1695");
            img.Attributes.Add("border", "0");
            img.Attributes.Add("usemap", "#Map");
            var map = document.CreateElement("map");
            map.Attributes.Add("name", "Map");
            map.Attributes.Add("id", "Map");

            foreach (var area in model)
            {
                var node = document.CreateElement("area");
                node.Attributes.Add("shape", area.Shape);
                // The coords text is whatever the area model's ToString produces.
                node.Attributes.Add("coords", area.ToString());
                node.Attributes.Add("name", area.Name);
                node.Attributes.Add("callout", area.Callout);
                node.Attributes.Add("href", area.PageNumber);
                node.Attributes.Add("title", area.Title);
                map.ChildNodes.Add(node);
            }

            foobar.ChildNodes.Add(img);
            foobar.ChildNodes.Add(map);
            return document;
        }

        /// <summary>
        /// Strips any URL prefix from page.Image and writes the bare file name back onto the page
        /// object. It then returns Model categories whose children carry an attribute value that,
        /// with '-' and spaces removed and lowercased, contains the source-document key.
        /// </summary>
        private List<Category> GetModelCategories(IPageObject page, out int sortOrder)
        {
            if (page.Image.Length > 4 && page.Image.Substring(0, 4) == "http")
            {
                page.Image = page.Image.Substring(page.Image.LastIndexOf("/", StringComparison.Ordinal) + 1);
            }
            var filename = Path.GetFileNameWithoutExtension(page.Image);
            var sourceDoc = GetSortOrderFromPage(filename, out sortOrder);
            return EntityContext.Categories
                .Where(x => x.Type.Name == "Model" &&
                            x.Children.Any(q =>
                                q.Attributes.Any(r =>
                                    r.AttributeValue.Value
                                     .Replace("-", "")
                                     .Replace(" ", "")
                                     .ToLower()
                                     .Contains(sourceDoc))))
                .Distinct()
                .ToList();
        }

        /// <summary>
        /// Example: "Manual_3_PumpA" splits to ["Manual","3","PumpA"], returns "pumpa" and sets
        /// sortOrder to 3. A non-numeric piece leaves sortOrder at 0.
        /// </summary>
        private static string GetSortOrderFromPage(string fileName, out int sortOrder)
        {
            var array = fileName.Split(new[] { '_' }, StringSplitOptions.RemoveEmptyEntries);
            if (array.Length > 1)
            {
                // When the name contains "__", the second-to-last piece is used, which is the same
                // piece sortOrder is parsed from.
                var file = array[array.Length - (fileName.Contains("__") ? 2 : 1)].Replace(" ", string.Empty).ToLower();
                int.TryParse(array[array.Length - 2], out sortOrder);
                return file;
            }

            sortOrder = 0;
            // Without an underscore, the name is cut at its last '-' and is not lowercased.
            return ExtractSourceDocumentFromName(fileName);
        }

        /// <summary>
        /// Save file content into the categories within the list of models.
        /// </summary>
        /// <param name="page">The page.</param>
        /// <param name="areaModels">The area models.</param>
        public void SaveCategoryArea(IPageObject page, IEnumerable<IAreaModel> areaModels)
        {
            var sourceDoc = page.SourceDocument ?? ExtractSourceDocumentFromName(page.Image);
            List<MapContent> maps = GetMapContent(sourceDoc);
            // Each entry pairs a category ID (Key) with the HTML to merge into that category
            // (Value).
            var models = new ModelSpecificExplodedViewMaker(page, areaModels, maps);
            // Every updated category receives the same timestamp.
            var updatedDate = DateExtensions.GenDateTime;
            foreach (var model in models)
            {
                var category = EntityContext.Categories.FirstOrDefault(x => x.ID == model.Key);
                // IDs with no matching category are skipped silently.
                if (category == null) continue;
                category.SidebarContent = MergeCategoryArea(page, category.SidebarContent, model.Value);
                category.UpdatedDate = updatedDate;
            }
            // All changes are saved together in one call after the loop.
            EntityContext.SaveChanges();
        }

        /// <summary>
        /// Blank existing content is simply replaced by the overlay. Otherwise the div whose id
        /// equals the image file name (case-insensitive) is replaced by the overlay, and all divs
        /// are re-emitted sorted by id, one per line.
        /// </summary>
        private static string MergeCategoryArea(IPageObject page, string existing, string overlay)
        {
            if (string.IsNullOrWhiteSpace(existing)) return overlay;

            string divId = Path.GetFileNameWithoutExtension(page.Image);
            // break apart the existing over/lay to return this one.
            var doc = new HtmlDocument();
            doc.LoadHtml(existing);
            // Only div elements are carried over, so any existing text outside a div is not kept.
            var sorted = doc.DocumentNode
                .Descendants("div")
                .Where(div => !String.Equals(div.Id, divId, StringComparison.InvariantCultureIgnoreCase))
                .Select(div => new KeyValuePair<string, string>(div.Id, div.OuterHtml))
                .ToList();
            sorted.Add(new KeyValuePair<string, string>(divId, overlay));
            var newContent = new StringBuilder();
            // Sorting by id keeps the output order independent of where the overlay was inserted.
            foreach (var sort in sorted.OrderBy(sort => sort.Key))
            {
                newContent.AppendLine(sort.Value);
            }
            Debug.WriteLine(newContent.ToString());
            return newContent.ToString();
        }

        private IEnumerable<ProductCategory> GetAllProductCategories(IPageObject page, IEnumerable<AreaModel> areaModels)
        {
            string sourceDoc = page.SourceDocument ?? Path.GetFileNameWithoutExtension(page.Image);
            string img = page.Image;
            return null;
        }

        /// <summary>
        /// Treats areas as equal by callout, or by page number, name and title when the first
        /// area's callout is blank or "0".
        /// </summary>
        private class CalloutEqualityComparer : IEqualityComparer<AreaModel>
        {
            public bool Equals(AreaModel x, AreaModel y)
            {
                // Only x's callout picks the rule, so the result can differ if the arguments are
                // swapped.
                if (string.IsNullOrWhiteSpace(x.Callout) || x.Callout == "0")
                {
                    return string.Equals(x.PageNumber, y.PageNumber) && string.Equals(x.Name, y.Name) && string.Equals(x.Title, y.Title);
                }
                return string.Equals(x.Callout, y.Callout);
            }

            public int GetHashCode(AreaModel obj)
            {
                // base refers to the comparer's own object hash, so every item gets the same hash
                // and Distinct decides by Equals alone.
                return base.GetHashCode();
            }
        }
    }
}
