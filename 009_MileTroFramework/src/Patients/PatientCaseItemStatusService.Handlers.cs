/*
 * Answers patient case item status requests by delegating each one to
 * Workflows.PatientCaseItemStatuses. These cover search, lookup, create, update, deactivate,
 * reactivate and delete, addressed either by numeric ID or by custom key. The two search requests
 * share one paging helper and differ only in the asListing flag they pass.
 */
using MileTro.Utilities;
using MileTro.Models;
using System.Linq;

namespace MileTro.Framework.Patients
{
	public class PatientCaseItemStatusService : MileTroServiceBase
	{
		/// <summary>
		/// The workflow reports total pages and total count through out parameters. CurrentCount is
		/// the number of items on this page, and CurrentPage echoes StartIndex, or 1 when no paging
		/// was sent. Cast throws if any item is not a StatusModel.
		/// </summary>
		private PatientCaseItemStatusPagedResults GetPagedResults( StatusSearchModel request, bool asListing )
		{
			var response = new PatientCaseItemStatusPagedResults();
			int totalPages;
			int totalCount;
			response.Results = Workflows.PatientCaseItemStatuses.Search( request, asListing, out totalPages, out totalCount ).Cast<StatusModel>().ToList();
			response.CurrentCount = response.Results.Count;
			response.CurrentPage = request.Paging?.StartIndex ?? 1;
			response.TotalPages = totalPages;
			response.TotalCount = totalCount;
			return response;
		}

		/// <summary>
		/// Passes asListing false; the listing request below is identical except that it passes
		/// true.
		/// </summary>
		public PatientCaseItemStatusPagedResults Any( GetPatientCaseItemStatuses request )
			=> GetPagedResults( request, false );

		public PatientCaseItemStatusPagedResults Any( GetPatientCaseItemStatusesAsListing request )
			=> GetPagedResults( request, true );

		public StatusModel Any( GetPatientCaseItemStatus request )
			=> (StatusModel)Workflows.PatientCaseItemStatuses.Get( request.ID );

		public StatusModel Any( GetPatientCaseItemStatusByKey request )
			=> (StatusModel)Workflows.PatientCaseItemStatuses.Get( request.Key );

		/// <summary>
		/// Returns the workflow's nullable ID unchanged.
		/// </summary>
		public int? Any( CheckPatientCaseItemStatusExistsByKey request )
			=> Workflows.PatientCaseItemStatuses.CheckExistsByKey( request.Key );

		public StatusModel Any( CreatePatientCaseItemStatus request )
			=> (StatusModel)Workflows.PatientCaseItemStatuses.Create( request );

		public StatusModel Any( UpdatePatientCaseItemStatus request )
			=> (StatusModel)Workflows.PatientCaseItemStatuses.Update( request );

		/// <summary>
		/// Deactivate, Reactivate and Delete each have an ID form and a key form, which reach the
		/// matching overload of the same workflow method.
		/// </summary>
		public bool Any( DeactivatePatientCaseItemStatus request )
			=> Workflows.PatientCaseItemStatuses.Deactivate( request.ID );

		public bool Any( DeactivatePatientCaseItemStatusByKey request )
			=> Workflows.PatientCaseItemStatuses.Deactivate( request.Key );

		public bool Any( ReactivatePatientCaseItemStatus request )
			=> Workflows.PatientCaseItemStatuses.Reactivate( request.ID );

		public bool Any( ReactivatePatientCaseItemStatusByKey request )
			=> Workflows.PatientCaseItemStatuses.Reactivate( request.Key );

		public bool Any( DeletePatientCaseItemStatus request )
			=> Workflows.PatientCaseItemStatuses.Delete( request.ID );

		public bool Any( DeletePatientCaseItemStatusByKey request )
			=> Workflows.PatientCaseItemStatuses.Delete( request.Key );
	}
}
