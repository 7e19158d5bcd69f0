/*
 * ServiceStack service for patient case statuses: each Any overload receives one request type,
 * hands its ID, key or body to Workflows.PatientCaseStatuses, and casts or returns the workflow
 * result. Both search requests share GetPagedResults and differ only in the asListing flag, which
 * wraps the rows with paging totals.
 */
using MileTro.Utilities;
using MileTro.Models;
using System.Linq;

namespace MileTro.Framework.Patients
{
	public class PatientCaseStatusService : MileTroServiceBase
	{
		/// <summary>
		/// The workflow's Search fills totalPages and totalCount through out parameters; the
		/// returned rows are cast to StatusModel, which throws InvalidCastException if any row is
		/// another type.
		/// </summary>
		private PatientCaseStatusPagedResults GetPagedResults( StatusSearchModel request, bool asListing )
		{
			var response = new PatientCaseStatusPagedResults();
			int totalPages;
			int totalCount;
			response.Results = Workflows.PatientCaseStatuses.Search( request, asListing, out totalPages, out totalCount ).Cast<StatusModel>().ToList();
			response.CurrentCount = response.Results.Count();
			// Echoes the requested StartIndex as the page, or 1 when no Paging is sent; for
			// example StartIndex 3 gives CurrentPage 3.
			response.CurrentPage = request.Paging?.StartIndex ?? 1;
			response.TotalPages = totalPages;
			response.TotalCount = totalCount;
			return response;
		}

		public PatientCaseStatusPagedResults Any( GetPatientCaseStatuses request )
			=> GetPagedResults( request, false );

		public PatientCaseStatusPagedResults Any( GetPatientCaseStatusesAsListing request )
			=> GetPagedResults( request, true );

		/// <summary>
		/// The explicit cast passes null through but throws if Get returns an object that is not a
		/// StatusModel.
		/// </summary>
		public StatusModel Any( GetPatientCaseStatus request )
			=> (StatusModel)Workflows.PatientCaseStatuses.Get( request.ID );

		public StatusModel Any( GetPatientCaseStatusByKey request )
			=> (StatusModel)Workflows.PatientCaseStatuses.Get( request.Key );

		public int? Any( CheckPatientCaseStatusExistsByKey request )
			=> Workflows.PatientCaseStatuses.CheckExistsByKey( request.Key );

		public StatusModel Any( CreatePatientCaseStatus request )
			=> (StatusModel)Workflows.PatientCaseStatuses.Create( request );

		public StatusModel Any( UpdatePatientCaseStatus request )
			=> (StatusModel)Workflows.PatientCaseStatuses.Update( request );

		public bool Any( DeactivatePatientCaseStatus request )
			=> Workflows.PatientCaseStatuses.Deactivate( request.ID );

		public bool Any( DeactivatePatientCaseStatusByKey request )
			=> Workflows.PatientCaseStatuses.Deactivate( request.Key );

		public bool Any( ReactivatePatientCaseStatus request )
			=> Workflows.PatientCaseStatuses.Reactivate( request.ID );

		public bool Any( ReactivatePatientCaseStatusByKey request )
			=> Workflows.PatientCaseStatuses.Reactivate( request.Key );

		public bool Any( DeletePatientCaseStatus request )
			=> Workflows.PatientCaseStatuses.Delete( request.ID );

		public bool Any( DeletePatientCaseStatusByKey request )
			=> Workflows.PatientCaseStatuses.Delete( request.Key );
	}
}
