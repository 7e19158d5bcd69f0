/*
 * Exposes ship vias through ServiceStack routes backed by Workflows.ShipVias. The two read routes
 * carry no [Authenticate] attribute. The create, update and deactivate routes do. Searching
 * returns a plain list rather than paged results, and the other methods cast or forward what the
 * workflow returns.
 */
using ServiceStack;
using System.Collections.Generic;
using MileTro.Models;
using System.Linq;

namespace MileTro.Framework.Vendors
{
	[Route("/Vendor/ShipVias", "GET", Summary = "Use to get ship vias")]
	public class GetShipVias : ShipViaSearchModel, IReturn<List<ShipViaModel>>
	{
	}

	[Route("/Vendor/ShipVias/{ID}", "GET", Summary = "Use to get a specific ship via")]
	public class GetShipVia : ImplementsID, IReturn<ShipViaModel>
	{
	}

	[Authenticate]
	[Route("/Vendor/ShipVias/Create", "POST", Summary = "Use to create ship via")]
	public class CreateShipVia : ShipViaModel, IReturn<ShipViaModel>
	{
	}

	[Authenticate]
	[Route("/Vendor/ShipVias/{ID}", "POST", Summary = "Use to update ship via")]
	public class UpdateShipVia : ShipViaModel, IReturn<ShipViaModel>
	{
	}

	[Authenticate]
	[Route("/Vendor/ShipVias/{ID}/Deactivate", "POST", Summary = "Use to deactivate a ship via")]
	public class DeactivateShipVia : ImplementsID, IReturn<bool>
	{
	}


	public class ShipViaService : MileTroServiceBase
	{
		/// <summary>
		/// The paging totals from Search are never sent back, so the client gets only the list of
		/// matching items.
		/// </summary>
		public List<ShipViaModel> Any(GetShipVias request)
		{
			int totPages, totCount;
			// The false argument is passed to Search unchanged. Both out values are required by
			// the signature but are then ignored.
			var results = Workflows.ShipVias.Search(request, false, out totPages, out totCount);
			// The null-conditional operator returns null when Search returns null. Cast throws if
			// any element is not a ShipViaModel.
			return results?.Cast<ShipViaModel>().ToList();
		}

		/// <summary>
		/// The route fills request.ID from the {ID} path segment before the workflow is called.
		/// </summary>
		public ShipViaModel Any(GetShipVia request) { return (ShipViaModel)Workflows.ShipVias.Get(request.ID); }

		public ShipViaModel Any(CreateShipVia request) { return (ShipViaModel)Workflows.ShipVias.Create(request); }

		public ShipViaModel Any(UpdateShipVia request) { return (ShipViaModel)Workflows.ShipVias.Update(request); }

		public bool Any(DeactivateShipVia request) { return Workflows.ShipVias.Deactivate(request.ID); }
	}
}
