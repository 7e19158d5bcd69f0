using System.Collections.Generic;
using System.Linq;
using ServiceStack;
using MileTro.Models;


namespace MileTro.Framework.Reviews
{
	//Use to get a list of review types
	[Route("/Reviews/ReviewTypes/", Verbs = "GET", Summary = "Use to get a list of review types")]
	public class GetReviewTypes : TypeSearchModel, IReturn<ReviewTypePagedResults> { }

	//Use to get a list of review types as a listing only (for dropdowns)
	[Route("/Reviews/ReviewTypes/Listing", Verbs = "GET", Summary = "Use to get a list of review types as a listing only (for dropdowns)")]
	public class GetReviewTypesAsListing : TypeSearchModel, IReturn<ReviewTypePagedResults> { }

	//Use to get a list of review types for DalrafenConnect
	[Authenticate("DalrafenConnectCredentialsAuthProvider")]
	[Route("/Reviews/ReviewTypes/ForConnect", Verbs = "POST", Summary = "Get All Accounts")]
	public class GetReviewTypesForConnect : TypeSearchModel, IReturn<List<TypeModel>> { }




	//Use to get a specific review type
	[Route("/Reviews/ReviewType/{ID}", Verbs = "GET", Summary = "Use to get a specific review type")]
	public class GetReviewType : ImplementsID, IReturn<TypeModel> { }


	//Use to get a specific review type by the custom unique key
	[Route("/Reviews/ReviewType/{Key}/Key", Verbs = "GET", Summary = "Use to get a specific review type by the custom key")]
	public class GetReviewTypeByKey : ImplementsKey, IReturn<TypeModel> { }


	//Check if a specific review type exists and return the id if it does (null if it does not)
	[Route("/Reviews/Exists/{Key}", Verbs = "POST", Summary = "Check if this key exists and return the id if it does (null if it does not)")]
	public class CheckReviewTypeExistsByKey : ImplementsKey, IReturn<int?> { }

	




	//Use to create a new review type
	[Authenticate]
	[Route("/Reviews/ReviewType/Create", Verbs = "POST", Summary = "Use to create a new review type")]
	public class CreateReviewType : TypeModel, IReturn<TypeModel>
	{
		
	}

	//Use to create a new review type
	[Authenticate]
	[Route("/Reviews/ReviewType/{ID}", Verbs = "POST", Summary = "Use to create a new review type")]
	public class UpdateReviewType : TypeModel, IReturn<TypeModel> { }

	//Deactivate a specific review type from the system [Soft-Delete]
	[Authenticate]
	[Route("/Reviews/ReviewType/{ID}/Deactivate", Verbs = "POST", Summary = "Deactivate a specific review type from the system [Soft-Delete]")]
	public class DeactivateReviewType : ImplementsID, IReturn<bool> { }

	//Deactivate a specific review type from the system [Soft-Delete]
	[Authenticate]
	[Route("/Reviews/ReviewType/{Key}/Deactivate/Key", Verbs = "POST", Summary = "Deactivate a specific review type from the system [Soft-Delete]")]
	public class DeactivateReviewTypeByKey : ImplementsKey, IReturn<bool> { }

	//Reactivate a specific review type from the system [Restore from Soft-Delete]
	[Authenticate]
	[Route("/Reviews/ReviewType/{ID}/Reactivate", Verbs = "POST", Summary = "Reactivate a specific review type from the system [Restore from Soft-Delete]")]
	public class ReactivateReviewType : ImplementsID, IReturn<bool> { }

	//Reactivate a specific review type from the system [Restore from Soft-Delete]
	[Authenticate]
	[Route("/Reviews/ReviewType/{Key}/Reactivate/Key", Verbs = "POST", Summary = "Reactivate a specific review type from the system [Restore from Soft-Delete]")]
	public class ReactivateReviewTypeByKey : ImplementsKey, IReturn<bool> { }


	//Removes a specific review type from the system [Hard-Delete]
	[Authenticate]
	[Route("/Reviews/ReviewType/{ID}/Delete", Verbs = "POST", Summary = "Removes a specific review type from the system [Hard-Delete]")]
	public class DeleteReviewType : ImplementsID, IReturn<bool> { }

	//Removed a specific review type from the system [Hard-Delete]
	[Authenticate]
	[Route("/Reviews/ReviewType/{Key}/Delete/Key", Verbs = "POST", Summary = "Removed a specific review type from the system [Hard-Delete]")]
	public class DeleteReviewTypeByKey : ImplementsKey, IReturn<bool> { }





	public class ReviewTypePagedResults : PagedResults<TypeModel>
	{
		
	}

	public class ReviewTypeService : MileTroServiceBase
	{
		private ReviewTypePagedResults GetPagedResults(TypeSearchModel request, bool asListing)
		{
			var retval = new ReviewTypePagedResults();
			retval.Results = Workflows
				.ReviewTypes.Search(request, asListing, out int resultCount, out int pageSize)
				.Cast<TypeModel>().ToList();
			retval.CurrentCount = retval.Results.Count;
			retval.CurrentPage = request.Paging?.StartIndex ?? 1;
			retval.TotalPages = resultCount;
			retval.TotalCount = pageSize;
			return retval;
		}

		//Use to get a list of review types
		public ReviewTypePagedResults Any(GetReviewTypes request)
		{
			return GetPagedResults(request, false);
		}

		//Use to get a list of review types as a listing only (for dropdowns)
		public ReviewTypePagedResults Any(GetReviewTypesAsListing request)
		{
			return GetPagedResults(request, true);
		}





		//Use to get a specific review type
		public TypeModel Any(GetReviewType request)
		{
			return (TypeModel)Workflows
				.ReviewTypes.Get(request.ID);
		}

		//Use to get a specific review type by the custom unique key
		public TypeModel Any(GetReviewTypeByKey request)
		{
			return (TypeModel)Workflows
				.ReviewTypes.Get(request.Key);
		}

		//Check if a specific review type exists and return the id if it does (null if it does not)
		public int? Any(CheckReviewTypeExistsByKey request)
		{
			return Workflows
				.ReviewTypes.CheckExistsByKey(request.Key);
		}




		//Use to create a new review type
		public TypeModel Any(CreateReviewType request)
		{
			return (TypeModel)Workflows
				.ReviewTypes.Create(request);
		}

		//Use to update a new review type
		public TypeModel Any(UpdateReviewType request)
		{
			return (TypeModel)Workflows
				.ReviewTypes.Update(request);
		}

		//Deactivate a specific review type from the system [Soft-Delete]
		public bool Any(DeactivateReviewType request)
		{
			return Workflows
				.ReviewTypes.Deactivate(request.ID);
		}

		//Deactivate a specific review type from the system [Soft-Delete]
		public bool Any(DeactivateReviewTypeByKey request)
		{
			return Workflows
				.ReviewTypes.Deactivate(request.Key);
		}

		//Reactivate a specific review type from the system [Restore from Soft-Delete]
		public bool Any(ReactivateReviewType request)
		{
			return Workflows
				.ReviewTypes.Reactivate(request.ID);
		}

		//Reactivate a specific review type from the system [Restore from Soft-Delete]
		public bool Any(ReactivateReviewTypeByKey request)
		{
			return Workflows
				.ReviewTypes.Reactivate(request.Key);
		}

		//Removes a specific review type from the system [Hard-Delete]
		public bool Any(DeleteReviewType request)
		{
			return Workflows
				.ReviewTypes.Delete(request.ID);
		}

		//Removed a specific review type from the system [Hard-Delete]
		public bool Any(DeleteReviewTypeByKey request)
		{
			return Workflows
				.ReviewTypes.Delete(request.Key);
		}
	}
}
