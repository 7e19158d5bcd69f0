using System.Collections.Generic;
using System.Linq;
using ServiceStack;
using MileTro.Models;


namespace MileTro.Framework.Quoting
{
	//Use to get a specific sales quote
	[Authenticate]
	[Route("/SalesQuotes/", Verbs = "GET", Summary = "Use to get a specific sales quote")]
	public class GetSalesQuotes : SalesQuoteSearchModel, IReturn<SalesQuotePagedResults> { }

	//Use to get a specific sales quote
	[Authenticate]
	[Route("/SalesQuotes/Listing", Verbs = "GET", Summary = "Use to get a specific sales quote")]
	public class GetSalesQuotesAsListing : SalesQuoteSearchModel, IReturn<SalesQuotePagedResults> { }

	//Use to get multiple sales quotes
	[Authenticate]
	[Route("/SalesQuotes/ForConnect", Verbs = "POST", Summary = "Use to get multiple sales quotes")]
	public class GetSalesQuotesForConnect : SalesQuoteSearchModel, IReturn<List<SalesQuoteModel>> { }




	//Use to get a specific sales quote
	[Authenticate]
	[Route("/SalesQuote/{ID}", Verbs = "GET", Summary = "Use to get a specific sales quote")]
	public class GetSalesQuote : ImplementsID, IReturn<SalesQuoteModel> { }


	//Use to get a specific sales quote by the custom unique key
	[Authenticate]
	[Route("/SalesQuote/{Key}/Key", Verbs = "GET", Summary = "Use to get a specific sales quote")]
	public class GetSalesQuoteByKey : ImplementsKey, IReturn<SalesQuoteModel> { }

	//Check if a specific sales quote exists and return the id if it does (null if it does not)
	[Authenticate]
	[Route("/SalesQuote/Exists/{Key}", Verbs = "POST", Summary = "Check if this key exists and return the id if it does (null if it does not)")]
	public class CheckSalesQuoteExistsByKey : ImplementsKey, IReturn<int?> { }





	//Use to create a sales quote
	[Authenticate]
	[Route("/SalesQuote/Create", Verbs = "POST", Summary = "Use to create a sales quote")]
	public class CreateSalesQuote : SalesQuoteModel, IReturn<SalesQuoteModel> { }

	//Use to update a sales quote
	[Authenticate]
	[Route("/SalesQuote/{ID}", Verbs = "POST", Summary = "Use to update a sales quote")]
	public class UpdateSalesQuote : SalesQuoteModel, IReturn<SalesQuoteModel> { }


	//Use to deactivate a sales quote
	[Authenticate]
	[Route("/SalesQuote/{ID}/Deactivate", Verbs = "POST", Summary = "Use to deactivate a sales quote")]
	public class DeactivateSalesQuote : ImplementsID, IReturn<bool> { }


	//Use to reactivate a sales quote
	[Authenticate]
	[Route("/SalesQuote/{ID}/Reactivate", Verbs = "POST", Summary = "Use to reactivate a sales quote")]
	public class ReactivateSalesQuote : ImplementsID, IReturn<bool> { }

	//Use to Send Quote Notification
	[Authenticate]
	[Route("/Notification/QuoteNotification/{ID}", Verbs = "POST", Summary = "")]
	public class SendQuoteNotification : ImplementsID { }



	public partial class SalesQuoteService : MileTroServiceBase
	{
		//Use to get a specific sales quote
		public SalesQuotePagedResults Any(GetSalesQuotes request)
		{
			return GetPagedResults(request, false);
		}

		//Use to get a specific sales quote
		public SalesQuotePagedResults Any(GetSalesQuotesAsListing request)
		{
			return GetPagedResults(request, true);
		}

		//Use to get multiple sales quotes
		public List<SalesQuoteModel> Any(GetSalesQuotesForConnect request)
		{
			return Workflows
				.SalesQuotes.SearchForConnect(request)
				.Cast<SalesQuoteModel>().ToList();
		}


		//Use to get a specific sales quote
		public SalesQuoteModel Any(GetSalesQuote request)
		{
			return (SalesQuoteModel)Workflows
				.SalesQuotes.Get(request.ID);
		}


		//Use to get a specific sales quote by the custom unique key
		public SalesQuoteModel Any(GetSalesQuoteByKey request)
		{
			return (SalesQuoteModel)Workflows
				.SalesQuotes.Get(request.Key);
		}

		//Check if a specific sales quote exists and return the id if it does (null if it does not)
		public int? Any(CheckSalesQuoteExistsByKey request)
		{
			return Workflows
				.SalesQuotes.CheckExistsByKey(request.Key);
		}


		//Use to create a new sales quote
		public SalesQuoteModel Any(CreateSalesQuote request)
		{
			return (SalesQuoteModel)Workflows
				.SalesQuotes.Create(request);
		}


		//Use to update a new sales quote
		public SalesQuoteModel Any(UpdateSalesQuote request)
		{
			return (SalesQuoteModel)Workflows
				.SalesQuotes.Update(request);
		}


		//Use to deactivate a sales quote from the system [Soft-Delete]
		public bool Any(DeactivateSalesQuote request)
		{
			return Workflows
				.SalesQuotes.Deactivate(request.ID);
		}


		//Use to reactivate a sales quote from the system [Restore from Soft-Delete]
		public bool Any(ReactivateSalesQuote request)
		{
			return Workflows
				.SalesQuotes.Reactivate(request.ID);
		}
	}
}
