/*
 * Exposes lookup, paged search, create, update and remove operations for library types. Each
 * handler passes its request to the LibraryTypes workflow and casts the interface result to
 * TypeModel.
 */
using MileTro.Interfaces.Models;
using MileTro.Models;
using ServiceStack;
using System.Linq;

namespace MileTro.Framework.Media
{
	public class LibraryTypeService : MileTroServiceBase
	{
		/// <summary>
		/// Shared by the full and listing searches, which differ only in asListing; the workflow
		/// fills total pages and items through out parameters.
		/// </summary>
		private LibraryTypePagedResults GetPagedResults(TypeSearchModel request, bool asListing)
		{
			var results = new LibraryTypePagedResults();
			int totpages;
			int totcount;
			results.Results = Workflows.LibraryTypes.Search(request, asListing, out totpages, out totcount)
				.Cast<TypeModel>()
				.ToList();
			results.CurrentCount = results.Results.Count;
			// CurrentPage echoes the request's StartIndex, defaulting to 1 when no paging is sent;
			// it is not recomputed from the results.
			results.CurrentPage = request.Paging?.StartIndex ?? 1;
			results.TotalPages = totpages;
			results.TotalCount = totcount;
			return results;
		}

		public LibraryTypePagedResults Any(GetLibraryTypes request) { return GetPagedResults(request, false); }

		public LibraryTypePagedResults Any(GetLibraryTypesAsListing request) { return GetPagedResults(request, true); }


		/// <summary>
		/// If the workflow's Get returns null, the cast yields a null TypeModel without throwing.
		/// </summary>
		public TypeModel Any(GetLibraryType request) { return (TypeModel)Workflows.LibraryTypes.Get(request.ID); }


		public TypeModel Any(GetLibraryTypeByKey request) { return (TypeModel)Workflows.LibraryTypes.Get(request.Key); }


		public int? Any(CheckLibraryTypeExistsByKey request) { return Workflows.LibraryTypes.CheckExistsByKey(request.Key); }

		public TypeModel Any(CreateLibraryType request) { return (TypeModel)Workflows.LibraryTypes.Create(request); }


		public TypeModel Any(UpdateLibraryType request) { return (TypeModel)Workflows.LibraryTypes.Update(request); }


		/// <summary>
		/// Deactivate, Reactivate and Delete, by ID or by key, return the workflow's boolean result
		/// unchanged.
		/// </summary>
		public bool Any(DeactivateLibraryType request) { return Workflows.LibraryTypes.Deactivate(request.ID); }

		public bool Any(DeactivateLibraryTypeByKey request) { return Workflows.LibraryTypes.Deactivate(request.Key); }


		public bool Any(ReactivateLibraryType request) { return Workflows.LibraryTypes.Reactivate(request.ID); }

		public bool Any(ReactivateLibraryTypeByKey request) { return Workflows.LibraryTypes.Reactivate(request.Key); }


		public bool Any(DeleteLibraryType request) { return Workflows.LibraryTypes.Delete(request.ID); }

		public bool Any(DeleteLibraryTypeByKey request) { return Workflows.LibraryTypes.Delete(request.Key); }
	}
}
