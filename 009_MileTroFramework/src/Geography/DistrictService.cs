/*
 * Declares district requests addressed by ID or by Key, and a service that maps each request to
 * one Workflows.Districts call. Single reads are cast to DistrictModel: an explicit cast throws
 * InvalidCastException if the workflow returns a different type, while null passes through. The
 * list handlers share GetPagedResults, passing true for the listing and Connect variants and false
 * otherwise.
 */
using System.Collections.Generic;
using MileTro.Models;
using ServiceStack;

namespace MileTro.Framework.Geography
{
	/// <summary>
	/// Has no [Authenticate] attribute, unlike the check, create, update and state-change requests
	/// below.
	/// </summary>
	[Route("/District/{Key}/Key", "GET", Summary = "Use to get a specific district")]
	public class GetDistrictByKey : ImplementsKey, IReturn<DistrictModel>
	{
	}

    [Authenticate]
    [Route("/District/{Key}/Exists", "POST", Summary = "Check if this key exists and return the id if it does (null if it does not)")]
    public class CheckDistrictExistsByKey : ImplementsKey, IReturn<int?>
    {
    }

	[Authenticate]
	[Route("/District/Create", "POST", Summary = "Use to create district")]
	public class CreateDistrict : DistrictModel, IReturn<DistrictModel>
	{
	}

	/// <summary>
	/// The route's ID binds onto the inherited model, so the whole request is sent to Update as the
	/// district.
	/// </summary>
	[Authenticate]
	[Route("/District/{ID}", "POST", Summary = "Use to update district")]
	public class UpdateDistrict : DistrictModel, IReturn<DistrictModel>
	{
	}

	/// <summary>
	/// Deactivate, reactivate and delete each come in an ID form and a Key form, and each form
	/// calls the workflow overload that matches its argument.
	/// </summary>
	[Authenticate]
	[Route("/District/{ID}/Deactivate", "POST", Summary = "Use to deactivate a district")]
	public class DeactivateDistrict : ImplementsID, IReturn<bool>
    {
    }

	[Authenticate]
	[Route("/District/{Key}/Deactivate/ByKey", "POST", Summary = "Use to deactivate a district")]
	public class DeactivateDistrictByKey : ImplementsKey, IReturn<bool>
    {
    }

	[Authenticate]
	[Route("/District/{ID}/Reactivate", "POST", Summary = "Use to reactivate a district")]
	public class ReactivateDistrict : ImplementsID, IReturn<bool>
    {
    }

	[Authenticate]
	[Route("/District/{Key}/Reactivate/ByKey", "POST", Summary = "Use to reactivate a district")]
	public class ReactivateDistrictByKey : ImplementsKey, IReturn<bool>
    {
    }

	[Authenticate]
	[Route("/District/{ID}/Delete", "POST", Summary = "Use to Delete a district")]
	public class DeleteDistrict : ImplementsID, IReturn<bool>
    {
    }

	[Authenticate]
	[Route("/District/{Key}/Delete/ByKey", "POST", Summary = "Use to Delete a district")]
	public class DeleteDistrictByKey : ImplementsKey, IReturn<bool>
    {
    }

	public class DistrictService : MileTroServiceBase
	{
		public DistrictPagedResults Any(GetDistricts request){ return GetPagedResults(request, false); }
		public DistrictPagedResults Any(GetDistrictsAsListing request){ return GetPagedResults(request, true); }
		/// <summary>
		/// Reuses the listing query but returns only Results, dropping the page counts.
		/// </summary>
		public List<DistrictModel> Any(GetDistrictsForConnect request) { return GetPagedResults(request, true).Results; }
		public DistrictModel Any(GetDistrict request) { return (DistrictModel)Workflows.Districts.Get(request.ID); }
		public DistrictModel Any(GetDistrictByKey request) { return (DistrictModel)Workflows.Districts.Get(request.Key); }
        /// <summary>
        /// The nullable result of CheckExistsByKey is returned unchanged.
        /// </summary>
        public int? Any(CheckDistrictExistsByKey request) { return Workflows.Districts.CheckExistsByKey(request.Key); }
		/// <summary>
		/// The request object itself is the model passed to the workflow, because CreateDistrict
		/// inherits DistrictModel.
		/// </summary>
		public DistrictModel Any(CreateDistrict request) { return (DistrictModel)Workflows.Districts.Create(request); }
		public DistrictModel Any(UpdateDistrict request) { return (DistrictModel)Workflows.Districts.Update(request); }
		public bool Any(DeactivateDistrict request) { return Workflows.Districts.Deactivate(request.ID); }
		public bool Any(DeactivateDistrictByKey request) { return Workflows.Districts.Deactivate(request.Key); }
		public bool Any(ReactivateDistrict request) { return Workflows.Districts.Reactivate(request.ID); }
		public bool Any(ReactivateDistrictByKey request) { return Workflows.Districts.Reactivate(request.Key); }
		public bool Any(DeleteDistrict request) { return Workflows.Districts.Delete(request.ID); }
		public bool Any(DeleteDistrictByKey request) { return Workflows.Districts.Delete(request.Key); }
	}
}
