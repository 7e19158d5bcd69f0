/*
 * Serves payment type requests by delegating each one to Workflows.PaymentTypes. Searches go
 * through a shared paging helper. Single lookups and key checks return the workflow's result.
 * Create, update, deactivate, reactivate and delete calls are addressed by numeric ID or custom
 * key. Results from the workflow are cast to TypeModel for the response.
 */
#region

using System.Linq;
using MileTro.Models;
using MileTro.Workflow;

#endregion

namespace MileTro.Framework.Payments
{
	public class PaymentTypeService : MileTroServiceBase
	{
		#region Protected

		/// <summary>
		/// The two search handlers differ only in asListing. The workflow reports total pages and
		/// total count through out parameters. CurrentCount is this page's size, and CurrentPage is
		/// StartIndex or 1 when no paging was sent.
		/// </summary>
		private PaymentTypePagedResults GetPagedResults( TypeSearchModel request, bool asListing )
		 {
			var results = new PaymentTypePagedResults();
			int pages;
			int count;

			results.Results = Workflows.PaymentTypes.Search( request, asListing, out pages, out count ).Cast<TypeModel>().ToList();
			results.CurrentCount = results.Results.Count();
			results.CurrentPage = request.Paging?.StartIndex ?? 1;
			results.TotalPages = pages;
			results.TotalCount = count;

			return results;
		}

		#endregion

		#region Get

		public PaymentTypePagedResults Any( GetPaymentTypes request )
		{
			return GetPagedResults( request, false );
		}

		public PaymentTypePagedResults Any( GetPaymentTypesAsListing request )
		{
			return GetPagedResults( request, true );
		}

		public TypeModel Any( GetPaymentType request )
		{
			return ( TypeModel )Workflows.PaymentTypes.Get( request.ID );
		}

		public TypeModel Any( GetPaymentTypeByKey request )
		{
			return ( TypeModel )Workflows.PaymentTypes.Get( request.Key );
		}

		/// <summary>
		/// Returns the workflow's nullable ID unchanged.
		/// </summary>
		public int? Any( CheckPaymentTypeExistsByKey request )
		{
			return Workflows.PaymentTypes.CheckExistsByKey( request.Key );
		}

		#endregion

		#region CUD Calls

		/// <summary>
		/// The request itself is the model, since the create and update handlers pass it straight
		/// to the workflow and cast the result to TypeModel.
		/// </summary>
		public TypeModel Any( CreatePaymentType request )
		{
			return ( TypeModel )Workflows.PaymentTypes.Create( request );
		}

		public TypeModel Any( UpdatePaymentType request )
		{
			return ( TypeModel )Workflows.PaymentTypes.Update( request );
		}

		/// <summary>
		/// Each ID and key pair below reaches the two overloads of the same workflow method and
		/// returns its bool.
		/// </summary>
		public bool Any( DeactivatePaymentType request )
		{
			return Workflows.PaymentTypes.Deactivate( request.ID );
		}

		public bool Any( DeactivatePaymentTypeByKey request )
		{
			return Workflows.PaymentTypes.Deactivate( request.Key );
		}

		public bool Any( ReactivatePaymentType request )
		{
			return Workflows.PaymentTypes.Reactivate( request.ID );
		}

		public bool Any( ReactivatePaymentTypeByKey request )
		{
			return Workflows.PaymentTypes.Reactivate( request.Key );
		}

		public bool Any( DeletePaymentType request )
		{
			return Workflows.PaymentTypes.Delete( request.ID );
		}

		public bool Any( DeletePaymentTypeByKey request )
		{
			return Workflows.PaymentTypes.Delete( request.Key );
		}

		#endregion
	}
}
