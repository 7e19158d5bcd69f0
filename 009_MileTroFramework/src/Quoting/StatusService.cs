using System.Collections.Generic;
using ServiceStack;
using MileTro.Models;


namespace MileTro.Framework.Quoting
{
	//Use to get a list of sales quote item statuses
	[Route("/Quoting/SalesQuoteItemStatuses/", Verbs = "GET", Summary = "Use to get a list of sales quote item statuses")]
	public class GetSalesQuoteItemStatuses : StatusSearchModel, IReturn<SalesQuoteItemStatusPagedResults> { }

	//Use to get a list of sales quote item statuses as a listing only (for dropdowns)
	[Route("/Quoting/SalesQuoteItemStatuses/Listing", Verbs = "GET", Summary = "Use to get a list of sales quote item statuses as a listing only (for dropdowns)")]
	public class GetSalesQuoteItemStatusesAsListing : StatusSearchModel, IReturn<SalesQuoteItemStatusPagedResults> { }

	//Use to get a list of sales quote item statuses for DalrafenConnect
	[Authenticate("DalrafenConnectCredentialsAuthProvider")]
	[Route("/Quoting/SalesQuoteItemStatuses/ForConnect", Verbs = "POST", Summary = "Get All Accounts")]
	public class GetSalesQuoteItemStatusesForConnect : StatusSearchModel, IReturn<List<StatusModel>> { }




	//Use to get a specific sales quote item status
	[Route("/Quoting/SalesQuoteItemStatus/{ID}", Verbs = "GET", Summary = "Use to get a specific sales quote item status")]
	public class GetSalesQuoteItemStatus : ImplementsID, IReturn<StatusModel> { }


	//Use to get a specific sales quote item status by the custom unique key
	[Route("/Quoting/SalesQuoteItemStatus/{Key}/Key", Verbs = "GET", Summary = "Use to get a specific sales quote item status by the custom key")]
	public class GetSalesQuoteItemStatusByKey : ImplementsKey, IReturn<StatusModel> { }


	//Check if a specific sales quote item status exists and return the id if it does (null if it does not)
	[Route("/Quoting/SalesQuoteItemStatus/Exists/{Key}", Verbs = "POST", Summary = "Check if this key exists and return the id if it does (null if it does not)")]
	public class CheckSalesQuoteItemStatusExistsByKey : ImplementsKey, IReturn<int?> { }

	




	//Use to create a new sales quote item status
	[Authenticate]
	[Route("/Quoting/SalesQuoteItemStatus/Create", Verbs = "POST", Summary = "Use to create a new sales quote item status")]
	public class CreateSalesQuoteItemStatus : StatusModel, IReturn<StatusModel>
	{
		
	}

	
	//Use to create a new sales quote item status
	[Authenticate]
	[Route("/Quoting/SalesQuoteItemStatus/{ID}", Verbs = "POST", Summary = "Use to create a new sales quote item status")]
	public class UpdateSalesQuoteItemStatus : StatusModel, IReturn<StatusModel> { }





	//Deactivate a specific sales quote item status from the system [Soft-Delete]
	[Authenticate]
	[Route("/Quoting/SalesQuoteItemStatus/{ID}/Deactivate", Verbs = "POST", Summary = "Deactivate a specific sales quote item status from the system [Soft-Delete]")]
	public class DeactivateSalesQuoteItemStatus : ImplementsID, IReturn<bool> { }

	//Deactivate a specific sales quote item status from the system [Soft-Delete]
	[Authenticate]
	[Route("/Quoting/SalesQuoteItemStatus/{Key}/Deactivate/Key", Verbs = "POST", Summary = "Deactivate a specific sales quote item status from the system [Soft-Delete]")]
	public class DeactivateSalesQuoteItemStatusByKey : ImplementsKey, IReturn<bool> { }

	//Reactivate a specific sales quote item status from the system [Restore from Soft-Delete]
	[Authenticate]
	[Route("/Quoting/SalesQuoteItemStatus/{ID}/Reactivate", Verbs = "POST", Summary = "Reactivate a specific sales quote item status from the system [Restore from Soft-Delete]")]
	public class ReactivateSalesQuoteItemStatus : ImplementsID, IReturn<bool> { }
}
