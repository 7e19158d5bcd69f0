/*
 * Exposes shipping packages through authenticated ServiceStack routes and passes each request to
 * the shared Workflows.Packages object inherited from MileTroServiceBase. The two search requests
 * go to the base GetPagedResults helper and differ only in the boolean they pass. Get, create,
 * update and deactivate pass the ID, the name or the whole request model to the workflow. Where
 * the workflow returns a model, it is cast to PackageModel before it goes back to the client.
 */
using MileTro.Models;
using ServiceStack;

namespace MileTro.Framework.Shipping
{
	[Authenticate]
	[Route("/Shipping/Packages/", "POST", Summary = "Use to get shipping carriers in the system")]
	public class GetShippingPackages : PackageSearchModel, IReturn<PackagePagedResults>
	{
	}

	[Authenticate]
	[Route("/Shipping/Packages/Listing", "POST", Summary = "Use to get shipping carriers in the system")]
	public class GetShippingPackagesAsListing : PackageSearchModel, IReturn<PackagePagedResults>
	{
	}

	[Authenticate]
	[Route("/Shipping/Package/{ID}", "GET", Summary = "Use to get shipping carriers in the system")]
	public class GetShippingPackage : ImplementsID, IReturn<PackageModel>
	{
	}

	[Authenticate]
	[Route("/Shipping/Package/{Name}/Name", "GET", Summary = "Use to get shipping carriers in the system")]
	public class GetShippingPackageByName : ImplementsName, IReturn<PackageModel>
	{
	}

	/// <summary>
	/// Create and update use the same POST verb. The {ID} segment is what sends a request to the
	/// update route instead.
	/// </summary>
	[Authenticate]
	[Route("/Shipping/Package/", "POST", Summary = "Use to get shipping carriers in the system")]
	public class CreateShippingPackage : PackageModel, IReturn<PackageModel>
	{
	}

	[Authenticate]
	[Route("/Shipping/Package/{ID}", "POST", Summary = "Use to get shipping carriers in the system")]
	public class UpdateShippingPackage : PackageModel, IReturn<PackageModel>
	{
	}

	[Authenticate]
	[Route("/Shipping/Package/{ID}/Deactivate", "POST", Summary = "Use to get shipping carriers in the system")]
	public class DeactivateShippingPackage : ImplementsID, IReturn<bool>
	{
	}

	/// <summary>
	/// ServiceStack calls the Any overload whose parameter type matches the incoming request DTO,
	/// so each request type above needs its own Any method here.
	/// </summary>
	public class ShippingPackageService : MileTroServiceBase
	{
		/// <summary>
		/// The boolean second argument is the only difference between this route and the Listing
		/// route below.
		/// </summary>
		public PackagePagedResults Any(GetShippingPackages request) { return GetPagedResults(request, false); }

		public PackagePagedResults Any(GetShippingPackagesAsListing request) { return GetPagedResults(request, true); }


		/// <summary>
		/// A direct cast passes a null result through unchanged. It throws InvalidCastException if
		/// the workflow returns an object that is not a PackageModel.
		/// </summary>
		public PackageModel Any(GetShippingPackage request) { return (PackageModel)Workflows.Packages.Get(request.ID); }

		public PackageModel Any(GetShippingPackageByName request) { return (PackageModel)Workflows.Packages.GetByName(request.Name); }


		/// <summary>
		/// The request derives from PackageModel, so it is handed to the workflow as the package to
		/// create.
		/// </summary>
		public PackageModel Any(CreateShippingPackage request) { return (PackageModel)Workflows.Packages.Create(request); }


		public PackageModel Any(UpdateShippingPackage request) { return (PackageModel)Workflows.Packages.Update(request); }


		/// <summary>
		/// The workflow's boolean result is returned to the client unchanged.
		/// </summary>
		public bool Any(DeactivateShippingPackage request) { return Workflows.Packages.Deactivate(request.ID); }
	}
}
