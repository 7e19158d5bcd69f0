/*
 * ServiceStack service for patient case types, routing every request to Workflows.PatientCaseTypes
 * by ID, key or body. Both search requests go through GetPagedResults, which gets asListing false
 * for the full search and true for the listing form.
 */
using MileTro.Utilities;
using MileTro.Models;
using System.Linq;

namespace MileTro.Framework.Patients
{
	public class PatientCaseTypeService : MileTroServiceBase
	{
		private PatientCaseTypePagedResults GetPagedResults( TypeSearchModel request, bool asListing )
		{
			var response = new PatientCaseTypePagedResults();
			int totalPages;
			int totalCount;
			// Results is materialised with ToList, so Count below reads the list size;
			// CurrentCount is this page's size, while TotalCount is the whole match.
			response.Results = Workflows.PatientCaseTypes.Search( request, asListing, out totalPages, out totalCount ).Cast<TypeModel>().ToList();
			response.CurrentCount = response.Results.Count;
			// With no Paging object the page defaults to 1.
			response.CurrentPage = request.Paging?.StartIndex ?? 1;
			response.TotalPages = totalPages;
			response.TotalCount = totalCount;
			return response;
		}

		public PatientCaseTypePagedResults Any( GetPatientCaseTypes request )
			=> GetPagedResults( request, false );

		public PatientCaseTypePagedResults Any( GetPatientCaseTypesAsListing request )
			=> GetPagedResults( request, true );

		public TypeModel Any( GetPatientCaseType request )
			=> (TypeModel)Workflows.PatientCaseTypes.Get( request.ID );

		public TypeModel Any( GetPatientCaseTypeByKey request )
			=> (TypeModel)Workflows.PatientCaseTypes.Get( request.Key );

		/// <summary>
		/// Passes the workflow's int? straight through without casting.
		/// </summary>
		public int? Any( CheckPatientCaseTypeExistsByKey request )
			=> Workflows.PatientCaseTypes.CheckExistsByKey( request.Key );

		public TypeModel Any( CreatePatientCaseType request )
			=> (TypeModel)Workflows.PatientCaseTypes.Create( request );

		public TypeModel Any( UpdatePatientCaseType request )
			=> (TypeModel)Workflows.PatientCaseTypes.Update( request );

		/// <summary>
		/// Deactivate and Reactivate come in ID and key forms that call the matching workflow
		/// method overloads.
		/// </summary>
		public bool Any( DeactivatePatientCaseType request )
			=> Workflows.PatientCaseTypes.Deactivate( request.ID );

		public bool Any( DeactivatePatientCaseTypeByKey request )
			=> Workflows.PatientCaseTypes.Deactivate( request.Key );

		public bool Any( ReactivatePatientCaseType request )
			=> Workflows.PatientCaseTypes.Reactivate( request.ID );

		public bool Any( ReactivatePatientCaseTypeByKey request )
			=> Workflows.PatientCaseTypes.Reactivate( request.Key );

		public bool Any( DeletePatientCaseType request )
			=> Workflows.PatientCaseTypes.Delete( request.ID );

		public bool Any( DeletePatientCaseTypeByKey request )
			=> Workflows.PatientCaseTypes.Delete( request.Key );
	}
}
