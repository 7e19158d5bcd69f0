/*
 * Exposes vendors and vendor products through ServiceStack routes that pass each request to
 * Workflows.Vendors. Paged searches go through the inherited GetPagedResults helper with a listing
 * flag. The Connect search and the by-product query instead build a plain list from the workflow's
 * sequence. Single lookups, the key existence check, create, update and deactivate forward the ID,
 * the key or the request model and cast any model result. All routes require authentication except
 * the key existence check.
 */
using ServiceStack;
using System.Collections.Generic;
using MileTro.Models;
using System.Linq;

namespace MileTro.Framework.Vendors
{
	[Authenticate]
	[Route("/Vendor/Vendors", "POST", Summary = "Use to get vendors in the system")]
	public class GetVendors : VendorSearchModel, IReturn<VendorPagedResults>
	{
	}

	/// <summary>
	/// Naming a provider limits this route to sessions authenticated through that provider, unlike
	/// the plain [Authenticate] used by the other routes.
	/// </summary>
	[Authenticate("DalrafenConnectCredentialsAuthProvider")]
	[Route("/Vendor/Vendors/ForConnect", "POST", Summary = "Use to get vendors in the system")]
	public class GetVendorsForConnect : VendorSearchModel, IReturn<List<VendorModel>>
	{
	}

	[Authenticate]
	[Route("/Vendor/Vendors/Listing", "POST", Summary = "Use to get vendors in the system")]
	public class GetVendorsAsListing : VendorSearchModel, IReturn<VendorPagedResults>
	{
	}

	[Authenticate]
	[Route("/Vendor/Products", "POST", Summary = "Use to get vendors in the system")]
	public class GetVendorProducts : VendorProductSearchModel, IReturn<VendorProductPagedResults>
	{
	}

	[Authenticate]
	[Route("/Vendor/Products/Listing", "POST", Summary = "Use to get vendors in the system")]
	public class GetVendorProductsAsListing : VendorProductSearchModel, IReturn<VendorProductPagedResults>
	{
	}

	/// <summary>
	/// ProductID is filled from the {ProductID} path segment, so every request to this route
	/// carries it.
	/// </summary>
	[Authenticate]
	[Route("/Product/{ProductID}/Vendors/", "GET", Summary = "Get Vendors By ProductID")]
	public class GetVendorsByProduct : IReturn<List<VendorProductModel>>
	{
		[ApiMember(Name = "ProductID", Description = "Product ID", IsRequired = true)]
		public int ProductID { get; set; }
	}


	[Authenticate]
	[Route("/Vendor/{ID}", "GET", Summary = "Use to get a specific vendor")]
	public class GetVendor : ImplementsID, IReturn<VendorModel>
	{
	}

	[Authenticate]
	[Route("/Vendor/{Key}/Key", "GET", Summary = "Use to get a specific vendor")]
	public class GetVendorByKey : ImplementsKey, IReturn<VendorModel>
	{
	}

	/// <summary>
	/// This route has no [Authenticate] attribute, so callers need no session. It is also a POST,
	/// unlike the GET existence check for shipping carriers.
	/// </summary>
	[Route("/Vendor/Exists/{Key}", "POST", Summary = "Check if this key exists and return the id if it does (null if it does not)")]
	public class CheckVendorExistsByKey : ImplementsKey, IReturn<int?>
	{
	}

	/// <summary>
	/// The literal Create segment sets this route apart from the POST /Vendor/{ID} update route,
	/// which has the same verb and prefix.
	/// </summary>
	[Authenticate]
	[Route("/Vendor/Create", "POST", Summary = "Use to create a new vendor in the system")]
	public class CreateVendor : VendorModel, IReturn<VendorModel>
	{
	}

	[Authenticate]
	[Route("/Vendor/{ID}", "POST", Summary = "Use to update a specific vendor")]
	public class UpdateVendor : VendorModel, IReturn<VendorModel>
	{
	}

	[Authenticate]
	[Route("/Vendor/{ID}/Deactivate", "POST", Summary = "Use to deactivate a vendor")]
	public class DeactivateVendor : ImplementsID, IReturn<bool>
	{
	}

	public class VendorService : MileTroServiceBase
	{
		public VendorPagedResults Any(GetVendors request) { return GetPagedResults(request, false); }
		public VendorPagedResults Any(GetVendorsAsListing request) { return GetPagedResults(request, true); }

		/// <summary>
		/// Returns all matching vendors as one list. The page and count totals from Search are
		/// discarded.
		/// </summary>
		public List<VendorModel> Any(GetVendorsForConnect request)
		{
			int totPages, totCount;
			var results = Workflows.Vendors.Search(request, false, out totPages, out totCount);
			// There is no null-conditional here. If Search returns null, Cast throws
			// ArgumentNullException instead of the method returning null.
			return results.Cast<VendorModel>().ToList();
		}

		public VendorProductPagedResults Any(GetVendorProducts request) { return GetPagedResults(request, false); }
		public VendorProductPagedResults Any(GetVendorProductsAsListing request) { return GetPagedResults(request, true); }

		/// <summary>
		/// The workflow sequence is cast element by element. Any element that is not a
		/// VendorProductModel throws InvalidCastException.
		/// </summary>
		public List<VendorProductModel> Any(GetVendorsByProduct request)
		{
			var results = Workflows.Vendors.GetVendorsByProduct(request.ProductID);
			return results.Cast<VendorProductModel>().ToList();
		}

		public VendorModel Any(GetVendor request) { return (VendorModel)Workflows.Vendors.Get(request.ID); }

		/// <summary>
		/// The lookup by key calls the same Get name as the lookup by ID, passing request.Key.
		/// Which overload runs depends on the type of Key.
		/// </summary>
		public VendorModel Any(GetVendorByKey request) { return (VendorModel)Workflows.Vendors.Get(request.Key); }

		/// <summary>
		/// The nullable result from the workflow goes back to the client as is.
		/// </summary>
		public int? Any(CheckVendorExistsByKey request) { return Workflows.Vendors.CheckExistsByKey(request.Key); }

		public VendorModel Any(CreateVendor request) { return (VendorModel)Workflows.Vendors.Create(request); }

		public VendorModel Any(UpdateVendor request) { return (VendorModel)Workflows.Vendors.Update(request); }

		public bool Any(DeactivateVendor request) { return Workflows.Vendors.Deactivate(request.ID); }

	}
}
