/*
 * Exposes category-type search, lookup, create, update, activation and delete operations as
 * service endpoints, each passing the request straight to the category-type workflow on the
 * inherited Workflows property. The two search endpoints share one private helper that runs the
 * workflow search and wraps the rows and counts in a paged result. The other handlers each make
 * one workflow call and return its result, with `as` turning a wrong-typed or null result into
 * null. Lookups, deactivation, reactivation and deletion each come in a by-ID and a by-key form.
 */
#region using

using System.Linq;
using MileTro.Interfaces;
using MileTro.Models;
using MileTro.Utilities;

#endregion

namespace MileTro.Framework.Categories
{
    public class CategoryTypeService : MileTroServiceBase
    {
        /// <summary>
        /// Builds the paged response for both search endpoints, and asListing is passed straight
        /// through to the workflow search. CurrentCount is the number of rows actually returned,
        /// not the page size. TotalPages and TotalCount come back from the search as out values.
        /// </summary>
        CategoryTypePagedResults GetPagedResults(CategoryTypeSearchModel request, bool asListing)
        {
            var pagedResults = new CategoryTypePagedResults();

            // Do search
            int pageCount;
            int totalCount;
            // Cast throws InvalidCastException if any returned element is not a CategoryTypeModel,
            // and ToList materialises the rows so that Count is fixed.
            pagedResults.Results = Workflows.CategoryTypes.Search(request, asListing, out pageCount, out totalCount).Cast<CategoryTypeModel>().ToList();
            
            // Calc paging values
            pagedResults.CurrentCount = pagedResults.Results.Count;
            // The paging start index is reported as the current page. When Paging is null, or
            // StartIndex is a null int?, the value falls back to 1; a request with StartIndex 3
            // reports page 3.
            pagedResults.CurrentPage = request.Paging?.StartIndex ?? 1;
            pagedResults.TotalPages = pageCount;
            pagedResults.TotalCount = totalCount;

            return pagedResults;
        }

        public CategoryTypePagedResults Any(GetCategoryTypes request)
        {
            return GetPagedResults(request, false);
        }

        public CategoryTypePagedResults Any(GetCategoryTypesAsListing request)
        {
            return GetPagedResults(request, true);
        }

        public CategoryTypeModel Any(GetCategoryType request)
        {
            // `as` yields null both when no record is found and when the workflow returns some
            // other model type.
            return Workflows.CategoryTypes.Get(request.ID) as CategoryTypeModel;
        }

        public CategoryTypeModel Any(GetCategoryTypeByKey request)
        {
            return Workflows.CategoryTypes.Get(request.Key) as CategoryTypeModel;
        }

        /// <summary>
        /// Passes on the workflow's nullable int unchanged, so the client can tell an existing ID
        /// from a null result.
        /// </summary>
        public int? Any(CheckCategoryTypeExistsByKey request)
        {
            return Workflows.CategoryTypes.CheckExistsByKey(request.Key);
        }

        public CategoryTypeModel Any(CreateCategoryType request)
        {
            return Workflows.CategoryTypes.Create(request) as CategoryTypeModel;
        }

        public CategoryTypeModel Any(UpdateCategoryType request)
        {
            return Workflows.CategoryTypes.Update(request) as CategoryTypeModel;
        }

        public bool Any(DeactivateCategoryType request)
        {
            return Workflows.CategoryTypes.Deactivate(request.ID);
        }

        public bool Any(DeactivateCategoryTypeByKey request)
        {
            return Workflows.CategoryTypes.Deactivate(request.Key);
        }

        public bool Any(ReactivateCategoryType request)
        {
            return Workflows.CategoryTypes.Reactivate(request.ID);
        }

        public bool Any(ReactivateCategoryTypeByKey request)
        {
            return Workflows.CategoryTypes.Reactivate(request.Key);
        }

        public bool Any(DeleteCategoryType request)
        {
            return Workflows.CategoryTypes.Delete(request.ID);
        }

        public bool Any(DeleteCategoryTypeByKey request)
        {
            return Workflows.CategoryTypes.Delete(request.Key);
        }
    }
}
