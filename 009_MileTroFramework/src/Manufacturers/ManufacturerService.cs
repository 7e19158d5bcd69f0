/*
 * Exposes manufacturer operations as ServiceStack handlers. ServiceStack picks each Any overload
 * by the type of its request object, and the overload hands the work to Workflows.Manufacturers,
 * casting what comes back to the manufacturer model. Paged searches go through GetPagedResults,
 * passing false for full records or true for the listing form. The other handlers return a single
 * model, a list, a nullable id or a bool straight from the workflow.
 */
using System.Collections.Generic;
using System.Linq;
using ServiceStack;

namespace MileTro.Framework.Manufacturers
{
	public partial class ManufacturerService : MileTroServiceBase
	{
		public ManufacturerPagedResults Any(GetManufacturers request)
		{
			return GetPagedResults(request, false);
		}

		public ManufacturerPagedResults Any(GetManufacturersAsListing request)
		{
			return GetPagedResults(request, true);
		}

		public ManufacturerProductPagedResults Any(GetManufacturerProducts request)
		{
			return GetPagedResults(request, false);
		}

		public ManufacturerProductPagedResults Any(GetManufacturerProductsAsListing request)
		{
			return GetPagedResults(request, true);
		}

		public List<Models.ManufacturerModel> Any(GetManufacturersForConnect request)
		{
			int t;
			int c;
			// Calls the same search but discards the page and count outputs, so the caller gets
			// only the matched records as a plain list with no paging stats.
			return Workflows.Manufacturers.Search(request, false, out t, out c).Cast<Models.ManufacturerModel>().ToList();
		}

		public List<Models.ManufacturerProductModel> Any(GetManufacturersByProduct request)
		{
			return Workflows.Manufacturers.GetManufacturersByProduct(request.ProductID).Cast<Models.ManufacturerProductModel>().ToList();
		}

		public Models.ManufacturerModel Any(GetManufacturer request)
		{
			// The explicit cast throws InvalidCastException if the workflow returns an object of
			// another type, while a null result passes through as null.
			return (Models.ManufacturerModel)Workflows.Manufacturers.Get(request.ID);
		}

		public Models.ManufacturerModel Any(GetManufacturerByKey request)
		{
			return (Models.ManufacturerModel)Workflows.Manufacturers.Get(request.Key);
		}

		public int? Any(CheckManufacturerExistsByKey request)
		{
			return Workflows.Manufacturers.CheckExistsByKey(request.Key);
		}

		public Models.ManufacturerModel Any(CreateManufacturer request)
		{
			return (Models.ManufacturerModel)Workflows.Manufacturers.Create(request);
		}

		public Models.ManufacturerModel Any(UpdateManufacturer request)
		{
			return (Models.ManufacturerModel)Workflows.Manufacturers.Update(request);
		}

		public bool Any(DeactivateManufacturer request)
		{
			return Workflows.Manufacturers.Deactivate(request.ID);
		}
	}
}
