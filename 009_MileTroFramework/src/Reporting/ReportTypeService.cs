/*
 * Serves report types over HTTP using the same pattern as the other type services. Route-bound
 * DTOs describe each request, and ReportTypeService handles each one by delegating to
 * Workflows.ReportTypes. Returned objects are cast to ReportTypeModel. One private helper builds
 * the paged reply for both the full search and the dropdown listing. Every single-record action is
 * offered by ID and by Key, and every write route sits behind [Authenticate].
 */
using System.Collections.Generic;
using System.Linq;
using MileTro.Interfaces.Models;
using MileTro.Models;
using ServiceStack;

namespace MileTro.Framework.Reporting
{
	#region Services

	[Route("/Reporting/ReportTypes/", "GET", Summary = @"Use to get a list of report types")]
	public class GetReportTypes : ReportTypeSearchModel, IReturn<ReportTypePagedResults>
	{
	}

	[Route("/Reporting/ReportTypes/Listing", "GET", Summary = @"Use to get a list of report types as a listing only (for dropdowns)")]
	public class GetReportTypesAsListing : ReportTypeSearchModel, IReturn<ReportTypePagedResults>
	{
	}

	/// <summary>
	/// Only the named credentials provider is accepted here, and the reply is a plain list of
	/// ReportTypeModel, not a paged wrapper.
	/// </summary>
	[Authenticate("DalrafenConnectCredentialsAuthProvider")]
	[Route("/Reporting/ReportTypes/ForConnect", "POST", Summary = "Get All Accounts")]
	public class GetReportTypesForConnect : ReportTypeSearchModel, IReturn<List<ReportTypeModel>>
	{
	}

	[Route("/Reporting/ReportType/{ID}", "GET", Summary = @"Use to get a specific report type")]
	public class GetReportType : ImplementsID, IReturn<ReportTypeModel>
	{
	}

	[Route("/Reporting/ReportType/{Key}/Key", "GET", Summary = @"Use to get a specific report type by the custom key")]
	public class GetReportTypeByKey : ImplementsKey, IReturn<ReportTypeModel>
	{
	}

	/// <summary>
	/// This route sits at /Reporting/Exists/{Key}, outside the ReportType path, and replies to POST
	/// with the id, or null when the key is absent.
	/// </summary>
	[Route("/Reporting/Exists/{Key}", "POST", Summary = @"Check if this key exists and return the id if it does (null if it does not)")]
	public class CheckReportTypeExistsByKey : ImplementsKey, IReturn<int?>
	{
	}

	[Authenticate]
	[Route("/Reporting/ReportType/Create", "POST", Summary = @"Use to create a new report type")]
	public class CreateReportType : ReportTypeModel, IReturn<ReportTypeModel>
	{
	}

	/// <summary>
	/// This POST shares its path with the GET lookup above, so the HTTP verb decides which of the
	/// two DTOs is bound.
	/// </summary>
	[Authenticate]
	[Route("/Reporting/ReportType/{ID}", "POST", Summary = @"Use to create a new report type")]
	public class UpdateReportType : ReportTypeModel, IReturn<ReportTypeModel>
	{
	}

	[Authenticate]
	[Route("/Reporting/ReportType/{ID}/Deactivate", "POST", Summary = @"Deactivate a specific report type from the system [Soft-Delete]")]
	public class DeactivateReportType : ImplementsID, IReturn<bool>
	{
	}

	[Authenticate]
	[Route("/Reporting/ReportType/{Key}/Deactivate/Key", "POST", Summary = @"Deactivate a specific report type from the system [Soft-Delete]")]
	public class DeactivateReportTypeByKey : ImplementsKey, IReturn<bool>
	{
	}

	[Authenticate]
	[Route("/Reporting/ReportType/{ID}/Reactivate", "POST", Summary = @"Reactivate a specific report type from the system [Restore from Soft-Delete]")]
	public class ReactivateReportType : ImplementsID, IReturn<bool>
	{
	}

	[Authenticate]
	[Route("/Reporting/ReportType/{Key}/Reactivate/Key", "POST", Summary = @"Reactivate a specific report type from the system [Restore from Soft-Delete]")]
	public class ReactivateReportTypeByKey : ImplementsKey, IReturn<bool>
	{
	}

	[Authenticate]
	[Route("/Reporting/ReportType/{ID}/Delete", "POST", Summary = @"Removes a specific report type from the system [Hard-Delete]")]
	public class DeleteReportType : ImplementsID, IReturn<bool>
	{
	}	

	[Authenticate]
	[Route("/Reporting/ReportType/{Key}/Delete/Key", "POST", Summary = @"Removed a specific report type from the system [Hard-Delete]")]
	public class DeleteReportTypeByKey : ImplementsKey, IReturn<bool>
	{
	}	

	#endregion Services

	#region Responses


	#endregion Responses

	#region Service Implementations

	/// <summary>
	/// Each Any overload maps one request DTO to one workflow call. ServiceStack dispatches on the
	/// DTO type, not on the method name.
	/// </summary>
	public class ReportTypeService : MileTroServiceBase
	{
		/// <summary>
		/// The asListing flag is passed straight to the search. Pages and count arrive as out
		/// values alongside the page of rows, and Cast throws if any row is not a ReportTypeModel.
		/// </summary>
		private ReportTypePagedResults GetPagedResults(ReportTypeSearchModel request, bool asListing)
		{
			var response = new ReportTypePagedResults();
			int pages;
			int count;
			response.Results = Workflows
				.ReportTypes
				.Search(request, asListing, out pages, out count)
				.Cast<ReportTypeModel>()
				.ToList();
			response.CurrentCount = response.Results.Count;
			// The requested StartIndex is reported as the current page. A request without Paging
			// makes the null-conditional give null, which falls back to 1.
			response.CurrentPage = request.Paging?.StartIndex ?? 1;
			response.TotalPages = pages;
			response.TotalCount = count;
			return response;
		}

		public ReportTypePagedResults Any(GetReportTypes request)
		{
			return GetPagedResults(request, false);
		}

		public ReportTypePagedResults Any(GetReportTypesAsListing request)
		{
			return GetPagedResults(request, true);
		}

		/// <summary>
		/// A null result casts to null, while a result of any other type makes the direct cast
		/// throw InvalidCastException.
		/// </summary>
		public ReportTypeModel Any(GetReportType request)
		{
			return (ReportTypeModel) Workflows.ReportTypes.Get(request.ID);
		}

		public ReportTypeModel Any(GetReportTypeByKey request)
		{
			return (ReportTypeModel) Workflows.ReportTypes.Get(request.Key);
		}

		/// <summary>
		/// The nullable id passes through as is, so a missing key comes back as null.
		/// </summary>
		public int? Any(CheckReportTypeExistsByKey request)
		{
			return Workflows.ReportTypes.CheckExistsByKey(request.Key);
		}

		/// <summary>
		/// CreateReportType derives from ReportTypeModel, which lets the incoming DTO be stored
		/// directly as the new model.
		/// </summary>
		public ReportTypeModel Any(CreateReportType request)
		{
			return (ReportTypeModel) Workflows.ReportTypes.Create(request);
		}

		public ReportTypeModel Any(UpdateReportType request)
		{
			return (ReportTypeModel) Workflows.ReportTypes.Update(request);
		}

		/// <summary>
		/// The ID and Key variants of deactivate, reactivate and delete each hand back the
		/// workflow's bool unchanged.
		/// </summary>
		public bool Any(DeactivateReportType request)
		{
			return Workflows.ReportTypes.Deactivate(request.ID);
		}

		public bool Any(DeactivateReportTypeByKey request)
		{
			return Workflows.ReportTypes.Deactivate(request.Key);
		}

		public bool Any(ReactivateReportType request)
		{
			return Workflows.ReportTypes.Reactivate(request.ID);
		}

		public bool Any(ReactivateReportTypeByKey request)
		{
			return Workflows.ReportTypes.Reactivate(request.Key);
		}

		public bool Any(DeleteReportType request)
		{
			return Workflows.ReportTypes.Delete(request.ID);
		}

		public bool Any(DeleteReportTypeByKey request)
		{
			return Workflows.ReportTypes.Delete(request.Key);
		}
	}

	#endregion Service Implementations
}
