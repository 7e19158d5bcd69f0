/*
 * Exposes vendor terms through ServiceStack routes backed by Workflows.VendorTerms. Listing and
 * fetching a term carry no [Authenticate] attribute, while create, update and deactivate require a
 * session. The search discards the workflow's paging outputs and returns a plain list. The other
 * methods forward the ID or the request model and cast model results.
 */
using System.Collections.Generic;
using System.Linq;
using MileTro.Models;
using ServiceStack;

namespace MileTro.Framework.Vendors
{
	/// <summary>
	/// The GET verb lets this route share the /Vendor/Terms path prefix with the POST write routes
	/// below without conflict.
	/// </summary>
	[Route("/Vendor/Terms", "GET", Summary = "Use to get vendor terms")]
	public class GetVendorTerms : VendorTermSearchModel, IReturn<List<VendorTermModel>>
	{
	}

	[Route("/Vendor/Terms/{ID}", "GET", Summary = "Use to get a specific vendor type")]
	public class GetVendorTerm : ImplementsID, IReturn<VendorTermModel>
	{
	}

	[Authenticate]
	[Route("/Vendor/Terms/Create", "POST", Summary = "Use to create vendor term")]
	public class CreateVendorTerm : VendorTermModel, IReturn<VendorTermModel>
	{
	}

	[Authenticate]
	[Route("/Vendor/Terms/{ID}", "POST", Summary = "Use to update vendor term")]
	public class UpdateVendorTerm : VendorTermModel, IReturn<VendorTermModel>
	{
	}

	[Authenticate]
	[Route("/Vendor/Terms/{ID}/Deactivate", "POST", Summary = "Use to deactivate a vendor term")]
	public class DeactivateVendorTerm : ImplementsID, IReturn<bool>
	{
	}

	public class VendorTermService : MileTroServiceBase
	{
		/// <summary>
		/// Search always receives false for its boolean argument. The out totals are declared only
		/// to satisfy its signature.
		/// </summary>
		public List<VendorTermModel> Any(GetVendorTerms request)
		{
			int totPages, totCount;
			var results = Workflows.VendorTerms.Search(request, false, out totPages, out totCount);
			// The null-conditional operator returns null when Search returns null. Cast throws if
			// any element is not a VendorTermModel.
			return results?.Cast<VendorTermModel>().ToList();
		}

		public VendorTermModel Any(GetVendorTerm request) { return (VendorTermModel)Workflows.VendorTerms.Get(request.ID); }

		/// <summary>
		/// CreateVendorTerm derives from VendorTermModel, so the request body itself is the term
		/// passed to Create.
		/// </summary>
		public VendorTermModel Any(CreateVendorTerm request) { return (VendorTermModel)Workflows.VendorTerms.Create(request); }

		public VendorTermModel Any(UpdateVendorTerm request) { return (VendorTermModel)Workflows.VendorTerms.Update(request); }

		public bool Any(DeactivateVendorTerm request) { return Workflows.VendorTerms.Deactivate(request.ID); }
	}
}
