using MileTro.Interfaces.Models;
using MileTro.Interfaces.Providers;
using MileTro.Models;
using ServiceStack;
using System.Linq;

namespace MileTro.Framework.Invoicing
{
	#region Gets

	/// <summary>use to get a specific sales invoice status</summary>
	[Route("/Invoicing/SalesInvoiceStatus/{ID}", "GET", Summary = "Use to get a specific sales invoice status")]
	public class GetSalesInvoiceStatus : ImplementsID, IReturn<StatusModel> { }

	/// <summary>Use to get a specific sales invoice status by the custom key</summary>
	[Route("/Invoicing/SalesInvoiceStatus/{Key}/Key", "GET", Summary = "Use to get a specific sales invoice status by the custom key")]
	public class GetSalesInvoiceStatusByKey : ImplementsKey, IReturn<StatusModel> { }

	/// <summary>Check if this key exists and return the id if it does (null if it does not)</summary>
	[Route("/Invoicing/SalesInvoiceStatus/Exists/{Key}", "POST", Summary = "Check if this key exists and return the id if it does (null if it does not)")]
	public class CheckSalesInvoiceStatusExistsByKey : ImplementsKey, IReturn<int?> { }

	/// <summary>Use to create a new sales invoice status</summary>
	[Route("/Invoicing/SalesInvoiceStatus/Create", "POST", Summary = "Use to create a new sales invoice status")]
	[Authenticate]
	public class CreateSalesInvoiceStatus : StatusModel, IReturn<StatusModel> { }

	/// <summary>Use to create a new sales invoice status</summary>
	[Route("/Invoicing/SalesInvoiceStatus/{ID}", "POST", Summary = "Use to create a new sales invoice status")]
	[Authenticate]
	public class UpdateSalesInvoiceStatus : StatusModel, IReturn<StatusModel> { }

	/// <summary>Deactivate a specific sales invoice status from the system [Soft-Delete]</summary>
	[Route("/Invoicing/SalesInvoiceStatus/{ID}/Deactivate", "POST", Summary = "Deactivate a specific sales invoice status from the system [Soft-Delete]")]
	[Authenticate]
	public class DeactivateSalesInvoiceStatus : ImplementsID, IReturn<bool> { }

	/// <summary>Deactivate a specific sales invoice status from the system [Soft-Delete]</summary>
	[Route("/Invoicing/SalesInvoiceStatus/{Key}/Deactivate/Key", "POST", Summary = "Deactivate a specific sales invoice status from the system [Soft-Delete]")]
	[Authenticate]
	public class DeactivateSalesInvoiceStatusByKey : ImplementsKey, IReturn<bool> { }

	/// <summary>Reactivate a specific sales invoice status from the system [Restore from Soft-Delete]</summary>
	[Route("/Invoicing/SalesInvoiceStatus/{ID}/Reactivate", "POST", Summary = "Reactivate a specific sales invoice status from the system [Restore from Soft-Delete]")]
	[Authenticate]
	public class ReactivateSalesInvoiceStatus : ImplementsID, IReturn<bool> { }

	/// <summary>Reactivate a specific sales invoice status from the system [Restore from Soft-Delete]</summary>
	[Route("/Invoicing/SalesInvoiceStatus/{Key}/Reactivate/Key", "POST", Summary = "Reactivate a specific sales invoice status from the system [Restore from Soft-Delete]")]
	[Authenticate]
	public class ReactivateSalesInvoiceStatusByKey : ImplementsKey, IReturn<bool> { }

	/// <summary>Removes a specific sales invoice status from the system [Hard-Delete]</summary>
	[Route("/Invoicing/SalesInvoiceStatus/{ID}/Delete", "POST", Summary = "Removes a specific sales invoice status from the system [Hard-Delete]")]
	[Authenticate]
	public class DeleteSalesInvoiceStatus : ImplementsID, IReturn<bool> { }

	/// <summary>Removed a specific sales invoice status from the system [Hard-Delete]</summary>
	[Route("/Invoicing/SalesInvoiceStatus/{Key}/Delete/Key", "POST", Summary = "Removed a specific sales invoice status from the system [Hard-Delete]")]
	[Authenticate]
	public class DeleteSalesInvoiceStatusByKey : ImplementsKey, IReturn<bool> { }

	#endregion

	public class SalesInvoiceStatusPagedResults : PagedResults<StatusModel> { }

	public class SalesInvoiceStatusService : MileTroServiceBase
	{
		#region Helper

		private SalesInvoiceStatusPagedResults GetPagedResults(StatusSearchModel request, bool asListing)
		{
			var results = new SalesInvoiceStatusPagedResults();
			int pages, count; results.Results = Workflows.SalesInvoiceStatuses.Search(request, asListing, out pages, out count).Cast<StatusModel>().ToList();
			results.CurrentCount = results.Results.Count;
			results.CurrentPage = request.Paging?.StartIndex ?? 1;
			results.TotalPages = pages;
			results.TotalCount = count;

			return results;
		}

		#endregion

		#region Gets

		public SalesInvoiceStatusPagedResults Any(GetSalesInvoiceStatuses request) { return GetPagedResults(request, false); }
		public SalesInvoiceStatusPagedResults Any(GetSalesInvoiceStatusesAsListing request) { return GetPagedResults(request, true); }
		public StatusModel Any(GetSalesInvoiceStatus request) { return (StatusModel)Workflows.SalesInvoiceStatuses.Get(request.ID); }
		public StatusModel Any(GetSalesInvoiceStatusByKey request) { return (StatusModel)Workflows.SalesInvoiceStatuses.Get(request.Key); }
		public int? Any(CheckSalesInvoiceStatusExistsByKey request) { return Workflows.SalesInvoiceStatuses.CheckExistsByKey(request.Key); }

		#endregion

		#region Creations/Updates

		public StatusModel Any(CreateSalesInvoiceStatus request) { return (StatusModel)Workflows.SalesInvoiceStatuses.Create(request); }
		public StatusModel Any(UpdateSalesInvoiceStatus request) { return (StatusModel)Workflows.SalesInvoiceStatuses.Update(request); }

		#endregion

		#region Remove/Restores

		public bool Any(DeactivateSalesInvoiceStatus request) { return Workflows.SalesInvoiceStatuses.Deactivate(request.ID); }
		public bool Any(DeactivateSalesInvoiceStatusByKey request) { return Workflows.SalesInvoiceStatuses.Deactivate(request.Key); }
		public bool Any(ReactivateSalesInvoiceStatus request) { return Workflows.SalesInvoiceStatuses.Reactivate(request.ID); }
		public bool Any(ReactivateSalesInvoiceStatusByKey request) { return Workflows.SalesInvoiceStatuses.Reactivate(request.Key); }
		public bool Any(DeleteSalesInvoiceStatus request) { return Workflows.SalesInvoiceStatuses.Delete(request.ID); }
		public bool Any(DeleteSalesInvoiceStatusByKey request) { return Workflows.SalesInvoiceStatuses.Delete(request.Key); }

		#endregion
	}
}
