/*
 * Declares region requests by ID or by Key, plus three list queries built on RegionSearchModel,
 * and a service that maps each request to one Workflows.Regions call. List handlers go through the
 * shared GetPagedResults, passing true for the listing and Connect variants. Single reads cast to
 * RegionModel, which throws on any other type and passes null through. Create and update send the
 * request object itself, since those requests inherit RegionModel.
 */
using System.Collections.Generic;
using MileTro.Models;
using ServiceStack;

namespace MileTro.Framework.Geography
{
	/// <summary>
	/// Uses the same search model as the listing route, and its handler differs only in passing
	/// false to GetPagedResults.
	/// </summary>
	[Route("/Regions", "GET", Summary = "Use to get regions")]
	public class GetRegions : RegionSearchModel, IReturn<RegionPagedResults>
	{
	}

	[Route("/Regions/Listing", "GET", Summary = "Use to get regions")]
	public class GetRegionsAsListing : RegionSearchModel, IReturn<RegionPagedResults>
	{
	}

	/// <summary>
	/// Requires authentication through the named Connect credentials provider, rather than any
	/// provider as a bare [Authenticate] allows.
	/// </summary>
	[Authenticate("DalrafenConnectCredentialsAuthProvider")]
	[Route("/Regions/Connect", "GET", Summary = "Use to get regions")]
	public class GetRegionsForConnect : RegionSearchModel, IReturn<List<RegionModel>>
	{
	}

	/// <summary>
	/// Has no [Authenticate] attribute, like GetRegions, GetRegionsAsListing and GetRegionByKey.
	/// </summary>
	[Route("/Regions/{ID}", "GET", Summary = "Use to get a specific region")]
	public class GetRegion : ImplementsID, IReturn<RegionModel>
	{
	}

	[Route("/Regions/{Key}/Key", "GET", Summary = "Use to get a specific region")]
	public class GetRegionByKey : ImplementsKey, IReturn<RegionModel>
	{
	}

    /// <summary>
    /// Its route puts Exists before {Key}, the reverse of the district check.
    /// </summary>
    [Authenticate]
    [Route("/Regions/Exists/{Key}", "POST", Summary = "Check if this key exists and return the id if it does (null if it does not)")]
    public class CheckRegionExistsByKey : ImplementsKey, IReturn<int?>
    {
    }

	[Authenticate]
	[Route("/Regions/Create", "POST", Summary = "Use to create region")]
	public class CreateRegion : RegionModel, IReturn<RegionModel>
	{
	}

	/// <summary>
	/// The route's ID binds onto the inherited RegionModel, so the whole request goes to Update.
	/// </summary>
	[Authenticate]
	[Route("/Regions/{ID}", "POST", Summary = "Use to update region")]
	public class UpdateRegion : RegionModel, IReturn<RegionModel>
	{
	}

	[Authenticate]
	[Route("/Regions/{ID}/Deactivate", "POST", Summary = "Use to deactivate a specific region")]
	public class DeactivateRegion : ImplementsID, IReturn<bool>
    {
    }

	/// <summary>
	/// The Key forms of deactivate, reactivate and delete end in /Key and call the workflow
	/// overload that takes the key.
	/// </summary>
	[Authenticate]
	[Route("/Regions/{Key}/Deactivate/Key", "POST", Summary = "Use to deactivate a specific region")]
	public class DeactivateRegionByKey : ImplementsKey, IReturn<bool>
    {
    }

	[Authenticate]
	[Route("/Regions/{ID}/Reactivate", "POST", Summary = "Use to reactivate a specific region")]
	public class ReactivateRegion : ImplementsID, IReturn<bool>
    {
    }

	[Authenticate]
	[Route("/Regions/{Key}/Reactivate/Key", "POST", Summary = "Use to reactivate a specific region")]
	public class ReactivateRegionByKey : ImplementsKey, IReturn<bool>
    {
    }

	[Authenticate]
	[Route("/Regions/{ID}/Delete", "POST", Summary = "Use to delete a specific region")]
	public class DeleteRegion : ImplementsID, IReturn<bool>
    {
    }

	[Authenticate]
	[Route("/Regions/{Key}/Delete/Key", "POST", Summary = "Use to delete a specific region")]
	public class DeleteRegionByKey : ImplementsKey, IReturn<bool>
    {
    }

	public class RegionService : MileTroServiceBase
	{
		public RegionPagedResults Any(GetRegions request){ return GetPagedResults(request, false); }
		public RegionPagedResults Any(GetRegionsAsListing request){ return GetPagedResults(request, true); }
		/// <summary>
		/// Returns only the Results list from the listing query, without the page counts.
		/// </summary>
		public List<RegionModel> Any(GetRegionsForConnect request) { return GetPagedResults(request, true).Results; }
		public RegionModel Any(GetRegion request) { return (RegionModel)Workflows.Regions.Get(request.ID); }
		public RegionModel Any(GetRegionByKey request) { return (RegionModel)Workflows.Regions.Get(request.Key); }
        /// <summary>
        /// Returns the nullable result of CheckExistsByKey unchanged.
        /// </summary>
        public int? Any(CheckRegionExistsByKey request) { return Workflows.Regions.CheckExistsByKey(request.Key); }
		public RegionModel Any(CreateRegion request) { return (RegionModel)Workflows.Regions.Create(request); }
		public RegionModel Any(UpdateRegion request) { return (RegionModel)Workflows.Regions.Update(request); }
		public bool Any(DeactivateRegion request) { return Workflows.Regions.Deactivate(request.ID); }
		public bool Any(DeactivateRegionByKey request) { return Workflows.Regions.Deactivate(request.Key); }
		public bool Any(ReactivateRegion request) { return Workflows.Regions.Reactivate(request.ID); }
		public bool Any(ReactivateRegionByKey request) { return Workflows.Regions.Reactivate(request.Key); }
		public bool Any(DeleteRegion request) { return Workflows.Regions.Delete(request.ID); }
		public bool Any(DeleteRegionByKey request) { return Workflows.Regions.Delete(request.Key); }
	}
}
