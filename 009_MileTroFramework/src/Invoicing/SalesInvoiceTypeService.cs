using MileTro.Interfaces.Models;
using MileTro.Interfaces.Providers;
using MileTro.Models;
using ServiceStack;
using System.Collections.Generic;
using System.Linq;

namespace MileTro.Framework.Invoicing
{
	#region Gets

	/// <summary>use to get a list of sales invoice types</summary>
	[Route("/Invoicing/SalesInvoiceTypes/", "GET", Summary = "Use to get a list of sales invoice types")]
	public class GetSalesInvoiceTypes : TypeSearchModel, IReturn<SalesInvoiceTypePagedResults> { }

	/// <summary>Use to get a list of sales invoice types as a listing only (for dropdowns)</summary>
	[Route("/Invoicing/SalesInvoiceTypes/Listing", "GET", Summary = "Use to get a list of sales invoice types as a listing only (for dropdowns)")]
	public class GetSalesInvoiceTypesAsListing : TypeSearchModel, IReturn<SalesInvoiceTypePagedResults> { }

	/// <summary>Get All Accounts</summary>
	[Route("/Invoicing/SalesInvoiceTypes/ForConnect", "POST", Summary = "Get All Accounts")]
	[Authenticate("DalrafenConnectCredentialsAuthProvider")]
	public class GetSalesInvoiceTypesForConnect : TypeSearchModel, IReturn<List<TypeModel>> { }

	/// <summary>Use to get a specific sales invoice type</summary>
	[Route("/Invoicing/SalesInvoiceType/{ID}", "GET", Summary = "Use to get a specific sales invoice type")]
	public class GetSalesInvoiceType : ImplementsID, IReturn<TypeModel> { }

	/// <summary>Use to get a specific sales invoice type by the custom key</summary>
	[Route("/Invoicing/SalesInvoiceType/{Key}/Key", "GET", Summary = "Use to get a specific sales invoice type by the custom key")]
	public class GetSalesInvoiceTypeByKey : ImplementsKey, IReturn<TypeModel> { }

	/// <summary>Check if this key exists and return the id if it does (null if it does not)</summary>
	[Route("/Invoicing/SalesInvoiceType/Exists/{Key}", "POST", Summary = "Check if this key exists and return the id if it does (null if it does not)")]
	public class CheckSalesInvoiceTypeExistsByKey : ImplementsKey, IReturn<int?> { }

	/// <summary>Use to create a new sales invoice type</summary>
	[Route("/Invoicing/SalesInvoiceType/Create", "POST", Summary = "Use to create a new sales invoice type")]
	[Authenticate]
	public class CreateSalesInvoiceType : TypeModel, IReturn<TypeModel> { }

	/// <summary>Use to create a new sales invoice type</summary>
	[Route("/Invoicing/SalesInvoiceType/{ID}", "POST", Summary = "Use to create a new sales invoice type")]
	[Authenticate]
	public class UpdateSalesInvoiceType : TypeModel, IReturn<TypeModel> { }

	/// <summary>Deactivate a specific sales invoice type from the system [Soft-Delete]</summary>
	[Route("/Invoicing/SalesInvoiceType/{ID}/Deactivate", "POST", Summary = "Deactivate a specific sales invoice type from the system [Soft-Delete]")]
	[Authenticate]
	public class DeactivateSalesInvoiceType : ImplementsID, IReturn<bool> { }

	/// <summary>Deactivate a specific sales invoice type from the system [Soft-Delete]</summary>
	[Route("/Invoicing/SalesInvoiceType/{Key}/Deactivate/Key", "POST", Summary = "Deactivate a specific sales invoice type from the system [Soft-Delete]")]
	[Authenticate]
	public class DeactivateSalesInvoiceTypeByKey : ImplementsKey, IReturn<bool> { }

	/// <summary>Reactivate a specific sales invoice type from the system [Restore from Soft-Delete]</summary>
	[Route("/Invoicing/SalesInvoiceType/{ID}/Reactivate", "POST", Summary = "Reactivate a specific sales invoice type from the system [Restore from Soft-Delete]")]
	[Authenticate]
	public class ReactivateSalesInvoiceType : ImplementsID, IReturn<bool> { }

	/// <summary>Reactivate a specific sales invoice type from the system [Restore from Soft-Delete]</summary>
	[Route("/Invoicing/SalesInvoiceType/{Key}/Reactivate/Key", "POST", Summary = "Reactivate a specific sales invoice type from the system [Restore from Soft-Delete]")]
	[Authenticate]
	public class ReactivateSalesInvoiceTypeByKey : ImplementsKey, IReturn<bool> { }

	/// <summary>Removes a specific sales invoice type from the system [Hard-Delete]</summary>
	[Route("/Invoicing/SalesInvoiceType/{ID}/Delete", "POST", Summary = "Removes a specific sales invoice type from the system [Hard-Delete]")]
	[Authenticate]
	public class DeleteSalesInvoiceType : ImplementsID, IReturn<bool> { }

	/// <summary>Removed a specific sales invoice type from the system [Hard-Delete]</summary>
	[Route("/Invoicing/SalesInvoiceType/{Key}/Delete/Key", "POST", Summary = "Removed a specific sales invoice type from the system [Hard-Delete]")]
	[Authenticate]
	public class DeleteSalesInvoiceTypeByKey : ImplementsKey, IReturn<bool> { }

	#endregion

	public class SalesInvoiceTypePagedResults : PagedResults<TypeModel> { }

	public class SalesInvoiceTypeService : MileTroServiceBase
	{
		#region Helper

		private SalesInvoiceTypePagedResults GetPagedResults(TypeSearchModel request, bool asListing)
		{
			var results = new SalesInvoiceTypePagedResults();
			int pages, count; results.Results = Workflows.SalesInvoiceTypes.Search(request, asListing, out pages, out count).Cast<TypeModel>().ToList();
			results.CurrentCount = results.Results.Count;
			results.CurrentPage = request.Paging?.StartIndex ?? 1;
			results.TotalPages = pages;
			results.TotalCount = count;

			return results;
		}

		#endregion

		#region Gets

		public SalesInvoiceTypePagedResults Any(GetSalesInvoiceTypes request) { return GetPagedResults(request, false); }
		public SalesInvoiceTypePagedResults Any(GetSalesInvoiceTypesAsListing request) { return GetPagedResults(request, true); }
		public TypeModel Any(GetSalesInvoiceType request) { return (TypeModel)Workflows.SalesInvoiceTypes.Get(request.ID); }
		public TypeModel Any(GetSalesInvoiceTypeByKey request) { return (TypeModel)Workflows.SalesInvoiceTypes.Get(request.Key); }
		public int? Any(CheckSalesInvoiceTypeExistsByKey request) { return Workflows.SalesInvoiceTypes.CheckExistsByKey(request.Key); }

		#endregion

		#region Creations/Updates

		public TypeModel Any(CreateSalesInvoiceType request) { return (TypeModel)Workflows.SalesInvoiceTypes.Create(request); }
		public TypeModel Any(UpdateSalesInvoiceType request) { return (TypeModel)Workflows.SalesInvoiceTypes.Update(request); }

		#endregion

		#region Remove/Restores

		public bool Any(DeactivateSalesInvoiceType request) { return Workflows.SalesInvoiceTypes.Deactivate(request.ID); }
		public bool Any(DeactivateSalesInvoiceTypeByKey request) { return Workflows.SalesInvoiceTypes.Deactivate(request.Key); }
		public bool Any(ReactivateSalesInvoiceType request) { return Workflows.SalesInvoiceTypes.Reactivate(request.ID); }
		public bool Any(ReactivateSalesInvoiceTypeByKey request) { return Workflows.SalesInvoiceTypes.Reactivate(request.Key); }
		public bool Any(DeleteSalesInvoiceType request) { return Workflows.SalesInvoiceTypes.Delete(request.ID); }
		public bool Any(DeleteSalesInvoiceTypeByKey request) { return Workflows.SalesInvoiceTypes.Delete(request.Key); }

		#endregion
	}
}
