using ServiceStack;
using MileTro.Models;


namespace MileTro.Framework.Reviews
{
	//Use to create a review of a product
	[Authenticate]
	[Route("/Product/Reviews/Create", Verbs = "POST", Summary = "Creates a product review")]
	public class CreateProductReview : ProductReviewModel, IReturn<bool>
	{
		
	}

	//Get product reviews summary information
	[Route("/Product/Reviews", Verbs = "POST", Summary = "Get product reviews summary information")]
	public class GetProductReview : IReturn<ProductReviewInformationModel>
	{
		[ApiMember(Name = "ProductID", IsRequired = true, DataType = "int", ParameterType = "body", Description = "Product ID")]
		public int ProductID { get; set; }

		[ApiMember(Name = "ReviewTypeID", IsRequired = false, DataType = "int?", ParameterType = "body", Description = "Review Type ID (Optional)")]
		public int? ReviewTypeID { get; set; }
	}

	public class ProductReviewService : MileTroServiceBase
	{
		//Use to create a review of a product
		public bool Any(CreateProductReview request)
		{
			request.Review.SubmittedByUserID = CurrentUser.ID.Value;
			return Workflows
				.Products.CreateProductReview(request);
		}

		//Get product reviews summary information
		public ProductReviewInformationModel Any(GetProductReview request)
		{
			return (ProductReviewInformationModel)Workflows
				.Products.GetProductReviewInformation(request.ProductID, request.ReviewTypeID);
		}
	}
}
