/*
 * Exposes category operations as ServiceStack request handlers, most of which pass the request DTO
 * or its ID or Key to Workflows.Categories and cast the result to the concrete response type. The
 * export handler turns one category into CSV text and returns it as a file download. The
 * exploded-view handlers list image names from a folder set in app settings, and they run a save
 * across several requests that share state through SessionBag. SaveCategoryFile resets the session
 * and stores the page, each SaveCategoryArea stores one numbered area, and EndSaveCategoryFile
 * gathers the areas, hands them to Workflows.Exploded and clears the session keys.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using MileTro.Interfaces;
using MileTro.Interfaces.Models;
using MileTro.Models;
using MileTro.Service;
using MileTro.Workflow;
using ServiceStack;

namespace MileTro.Framework.Categories
{
    public class CategoryService : MileTroServiceBase
    {
        #region Category

        /// <summary>
        /// The second argument to GetPagedResults is the only difference between this handler and
        /// the listing variant below: false here, true there.
        /// </summary>
        public CategoryPagedResults Any(GetCategories request) { return GetPagedResults(request, false); }

        public CategoryPagedResults Any(GetCategoriesAsListing request) { return GetPagedResults(request, true); }

        public List<CategoryModel> Any(GetCategoriesForConnect request)
        {
            // The out values are required by SearchForConnect but are dropped, so callers get only
            // the list and no paging counts.
            int takenFrom, totalTaken;
            return Workflows.Categories.SearchForConnect(request, out takenFrom, out totalTaken).Cast<CategoryModel>().ToList();
        }

        /// <summary>
        /// The direct cast throws InvalidCastException if the workflow returns a different model
        /// type, while a null result passes through as null.
        /// </summary>
        public CategoryModel Any(GetCategory request) { return (CategoryModel)Workflows.Categories.Get(request.ID); }

        public CategoryModel Any(GetCategoryByKey request) { return (CategoryModel)Workflows.Categories.Get(request.Key); }

        public int? Any(CheckCategoryExistsByKey request) { return Workflows.Categories.CheckExistsByKey(request.Key); }

        public CategoryModel Any(CreateCategory request) { return (CategoryModel)Workflows.Categories.Create(request); }

        public CategoryModel Any(UpdateCategory request) { return (CategoryModel)Workflows.Categories.Update(request); }

        public bool Any(DeactivateCategory request) { return Workflows.Categories.Deactivate(request.ID); }

        public bool Any(DeactivateCategoryByKey request) { return Workflows.Categories.Deactivate(request.Key); }

        public bool Any(ReactivateCategory request) { return Workflows.Categories.Reactivate(request.ID); }

        public bool Any(ReactivateCategoryByKey request) { return Workflows.Categories.Reactivate(request.Key); }

        public bool Any(DeleteCategory request) { return Workflows.Categories.Delete(request.ID); }

        public bool Any(DeleteCategoryByKey request) { return Workflows.Categories.Delete(request.Key); }

        /// <summary>
        /// Each filter is copied one by one into a CategorySearchModel, so a new property on the
        /// request has no effect until it is also mapped here.
        /// </summary>
        public List<CategoryModel> Any(GetCategoriesThreeLevels request)
        {
            return
                Workflows.Categories.GetCategoriesThreeLevels(
                    new CategorySearchModel {
                        TypeID = request.TypeID,
                        TypeName = request.TypeName,
                        IncludeInMenu = request.IncludeInMenu,
                        ID = request.ID,
                        ParentID = request.ParentID,
                        ProductID = request.ProductID,
                        AttributeName = request.AttributeName,
                        AttributeValue = request.AttributeValue,
                        AttributeID = request.AttributeID,
                        ChildAttributeID = request.ChildAttributeID,
                        ChildAttributeValue = request.ChildAttributeValue
                    }).Cast<CategoryModel>().ToList();
        }

        /// <summary>
        /// The null-conditional operator makes the response null, rather than throwing, when the
        /// workflow returns no tree.
        /// </summary>
        public List<ProductCategorySelectorModel> Post(GetCategoryTree request) { return Workflows.Categories.GetCategoryTree(request)?.Cast<ProductCategorySelectorModel>().ToList(); }

        public List<AttributeModel> Any(GetCategoryAttribute request)
        {
            int takenFrom, totalTaken;
            return Workflows.GeneralAttributes.SearchCategoryValues(request, out takenFrom, out totalTaken).Cast<AttributeModel>().ToList();
        }

        /// <summary>
        ///     Export the category into a CSV file
        /// </summary>
        public object Any(ExportCategory request)
        {
            // The export result supplies both the CSV text written below and the file name used in
            // the download header.
            var result = CategoryExport.Export(Workflows.Categories.Get(request.ID));

            using(var fileData = new MemoryStream())
            using(var writer = new StreamWriter(fileData))
            {
                //write the CSV file contents
                writer.Write(result.Content);
                //flush the writer and return the stream to the beginning
                writer.Flush();
                // HttpResult gets its own MemoryStream built from ToArray, so the response body
                // stays readable after the using blocks dispose the writer and fileData.
                fileData.Position = 0;

                //return the file
                var httpResult = new HttpResult(new MemoryStream(fileData.ToArray()), MimeTypes.Csv);
                // The content-disposition header makes the client save the CSV as an attachment
                // named by the export result.
                Response.AddHeader("content-disposition", $"attachment; filename={result.FileName}");

                return httpResult;
            }
        }

		#endregion

		#region Exploded Exchanges

	    /// <summary>
	    ///     Returns a list of image file names for the exploded view
	    /// </summary>
	    public List<string> Any(GetExplodedImages request)
	    {
		    //get the image folder
		    var physicalFolderPath = ConfigurationManager.AppSettings["ExplodedViewImage"];
		    // A missing or empty setting fails here, before the file system is touched.
		    if(string.IsNullOrEmpty(physicalFolderPath)) { throw new Exception("Missing application settings key: 'ExplodedViewImage'."); }

		    //strip virtual paths and get file names only
		    var files = GetFiles(physicalFolderPath);

		    //return the results
		    return files.Distinct().OrderBy(x => x).ToList();
	    }

		/// <summary>
		/// Get all files in the folder immediate (No Recursive)
		/// </summary>
		private IEnumerable<string> GetFiles(string path)
	    {
		    // Directory.GetFiles returns full paths from the top folder only, and Path.GetFileName
		    // cuts each one down to its bare name. A missing folder throws
		    // DirectoryNotFoundException.
		    return Directory.GetFiles(path).Select(Path.GetFileName);
	    }

	    public CategoryFileResult Any(GetCategoryFile request)
	    {
		    var res = (CategoryFileResult)Workflows.Exploded.GetCategoryFileFromImage(request.ImageFileName);
			return res;
	    }

        public CategoryFile Any(SaveCategoryFile request)
        {
            // ReturnVal is always the string "true" because this handler has no failure path of
            // its own.
            CategoryFile rtn = new CategoryFile();
            rtn.ReturnVal = "true";
            rtn.PageObject = new PageObject() { Image = request.Image };

            
                // Clearing saveCounter makes the next SaveCategoryArea number its area 1. Any
                // saveAreaN entries left over from an unfinished earlier session then get
                // overwritten, or else ignored because EndSaveCategoryFile reads only up to the
                // counter.
                SessionBag["savePage"] = null;
                SessionBag["saveCounter"] = null;
            

            // The page stored here is what EndSaveCategoryFile later passes to the workflow
            // together with the areas.
            SessionBag["savePage"] = rtn.PageObject;
            return rtn;
        }

        public class CategoryFile
        {
            public string ReturnVal { get; set; }
            public PageObject PageObject { get; set; }
        }

        public SaveAreaResponse Any(SaveCategoryArea request)
        {
            int currTotal = 0;
            // The counter is stored as a string. If it is missing or unparsable, currTotal stays 0
            // and the area becomes number 1. For example, a counter of "2" stores this area under
            // "saveArea3" and sets the counter to "3".
            string num = SessionBag["saveCounter"] as string;
            if (num != null)
            {
                int.TryParse(num.ToString(), out currTotal);
            }
            currTotal = currTotal + 1;
            SessionBag["saveCounter"] = currTotal.ToString();
            AreaModel rtn = new AreaModel()
            {
                Name = request.Name,
                Callout = request.Callout,
                PageNumber = request.PageNumber,
                Type = request.Type,
                Title = request.Title,
                Coordinates = AreaModel.Convert(request.Coordinates),
            };
            // Areas are numbered from 1, which is the range EndSaveCategoryFile walks.
            SessionBag["saveArea" + currTotal] = rtn;

            SaveAreaResponse Area = new SaveAreaResponse();
            Area.ReturnVal = "true";
            // TotalAreas is the running count of calls, including areas whose Name repeats an
            // earlier one.
            Area.TotalAreas = currTotal.ToString();
            Area.AreaObject = rtn;
            return Area;
        }

        public class SaveAreaResponse
        {
            public string Exception { get; set; }
            public string ReturnVal { get; set; }
            public string TotalAreas { get; set; }
            

            public AreaModel AreaObject { get; set; }
        }

        public EndSaveResponse Any(EndSaveCategoryFile request)
        {
            // If SaveCategoryFile was not called first, page is null and is still passed to the
            // workflow.
            var page = SessionBag["savePage"] as PageObject;
            string num = SessionBag["saveCounter"] as string;
            int currTotal = 0;
            var dict = new Dictionary<string,IAreaModel>();
            // With no counter, or one that does not parse, the workflow is not called and the
            // response reports 0 areas.
            if (num != null && int.TryParse(num.ToString(), out currTotal))
            {
                for (int count = 0; count < currTotal; count++)
                {
                    var areaKey = "saveArea" + (count + 1);
                    var area = SessionBag[areaKey] as AreaModel;
                    
                    if (area != null)
                    {
                        // Keying by Name keeps only the last area for each name. For example,
                        // areas A, B, A give two entries, and the second A wins. A null Name would
                        // throw ArgumentNullException.
                        dict[area.Name] = area;
                    }
                    // Each numbered slot is cleared whether or not it held an area, so nothing
                    // remains in the session for the next save.
                    SessionBag[areaKey] = null;
                }

                Workflows.Exploded.SaveCategoryArea(page, dict.Values);

            }
            // Both keys are reset even when nothing was saved, so a later save always starts from
            // a clean state.
            SessionBag["savePage"] = null;
            SessionBag["saveCounter"] = null;

            var rtn = new EndSaveResponse();
            rtn.ReturnVal = true;
            // This count is of distinct names, so it can be smaller than the TotalAreas returned
            // by SaveCategoryArea.
            rtn.TotalAreas = dict.Count;
            return rtn;
        }

        public class EndSaveResponse
        {
            public bool ReturnVal { get; set; }
            public int TotalAreas { get; set; }
        }
		#endregion
	}
}
