namespace MileTro.Framework.Products
{
	using Framework;
	using System.Collections.Generic;
	using System.Linq;
	using MileTro.Models;
	using ServiceStack;

	/// <summary>
	/// Use to get a list of product types
	/// </summary>
	[Route("/Products/ProductTypes/", "GET", Summary = "Use to get a list of product types")]
	public class GetProductTypes : TypeSearchModel, IReturn<ProductTypePagedResults>
	{
	}

	/// <summary>
	/// Use to get a list of product types as a listing only (for dropdowns)
	/// </summary>
	[Route("/Products/ProductTypes/Listing", "GET", Summary = "Use to get a list of product types as a listing only (for dropdowns)")]
	public class GetProductTypesAsListing : TypeSearchModel, IReturn<ProductTypePagedResults>
	{
	}

	/// <summary>
	/// Get all product types for Connect
	/// </summary>
	[Authenticate("DalrafenConnectCredentialsAuthProvider")]
	[Route("/Products/ProductTypes/ForConnect", "POST", Summary = "Get All Accounts")]
	public class GetProductTypesForConnect : TypeSearchModel, IReturn<List<TypeModel>>
	{
	}

	/// <summary>
	/// Use to get a specific product type
	/// </summary>
	[Route("/Products/ProductType/{ID}", "GET", Summary = "Use to get a specific product type")]
	public class GetProductType : ImplementsID, IReturn<TypeModel>
	{
	}

	/// <summary>
	/// Use to get a specific product type by the custom key
	/// </summary>
	[Route("/Products/ProductType/{Key}/Key", "GET", Summary = "Use to get a specific product type by the custom key")]
	public class GetProductTypeByKey : ImplementsKey, IReturn<TypeModel>
	{
	}

	/// <summary>
	/// Check if this key exists and return the id if it does (null if it does not)
	/// </summary>
	[Route("/Products/ProductType/Exists/{Key}", "POST", Summary = "Check if this key exists and return the id if it does (null if it does not)")]
	public class CheckProductTypeExistsByKey : ImplementsKey, IReturn<int?>
	{
	}

	/// <summary>
	/// Use to create a new product type
	/// </summary>
	[Authenticate]
	[Route("/Products/ProductType/Create", "POST", Summary = "Use to create a new product type")]
	public class CreateProductType : TypeModel, IReturn<TypeModel>
	{
	}

	/// <summary>
	/// Use to update a specific product type
	/// </summary>
	[Authenticate]
	[Route("/Products/ProductType/{ID}", "POST", Summary = "Use to create a new product type")]
	public class UpdateProductType : TypeModel, IReturn<TypeModel>
	{
	}

	/// <summary>
	/// Deactivate a specific product type from the system [Soft-Delete]
	/// </summary>
	[Authenticate]
	[Route("/Products/ProductType/{ID}/Deactivate", "POST", Summary = "Deactivate a specific product type from the system [Soft-Delete]")]
	public class DeactivateProductType : ImplementsID, IReturn<bool>
	{
	}

	/// <summary>
	/// Deactivate a specific product type from the system [Soft-Delete]
	/// </summary>
	[Authenticate]
	[Route("/Products/ProductType/{Key}/Deactivate/Key", "POST", Summary = "Deactivate a specific product type from the system [Soft-Delete]")]
	public class DeactivateProductTypeByKey : ImplementsKey, IReturn<bool>
	{
	}

	/// <summary>
	/// Reactivate a specific product type from the system [Restore from Soft-Delete]
	/// </summary>
	[Authenticate]
	[Route("/Products/ProductType/{ID}/Reactivate", "POST", Summary = "Reactivate a specific product type from the system [Restore from Soft-Delete]")]
	public class ReactivateProductType : ImplementsID, IReturn<bool>
	{
	}

	/// <summary>
	/// Reactivate a specific product type from the system [Restore from Soft-Delete]
	/// </summary>
	[Authenticate]
	[Route("/Products/ProductType/{Key}/Reactivate/Key", "POST", Summary = "Reactivate a specific product type from the system [Restore from Soft-Delete]")]
	public class ReactivateProductTypeByKey : ImplementsKey, IReturn<bool>
	{
	}

	/// <summary>
	/// Removes a specific product type from the system [Hard-Delete]
	/// </summary>
	[Authenticate]
	[Route("/Products/ProductType/{ID}/Delete", "POST", Summary = "Removes a specific product type from the system [Hard-Delete]")]
	public class DeleteProductType : ImplementsID, IReturn<bool>
	{
	}

	/// <summary>
	/// Removed a specific product type from the system [Hard-Delete]
	/// </summary>
	[Authenticate]
	[Route("/Products/ProductType/{Key}/Delete/Key", "POST", Summary = "Removed a specific product type from the system [Hard-Delete]")]
	public class DeleteProductTypeByKey : ImplementsKey, IReturn<bool>
	{
	}

	/// <summary>
	/// ProductTypePagedResults
	/// </summary>
	public class ProductTypePagedResults : PagedResults<TypeModel>
	{
	}

	/// <summary>
	/// ProductTypeService
	/// </summary>
	public class ProductTypeService : MileTroServiceBase
	{
		private ProductTypePagedResults GetPagedResults(TypeSearchModel request, bool asListing)
		{
			var pagedResults = new ProductTypePagedResults();
			int pages;
			int count;
			pagedResults.Results = Workflows.ProductTypes.Search(request, asListing, out pages, out count).Cast<TypeModel>().ToList();
			pagedResults.CurrentCount = pagedResults.Results.Count;
			pagedResults.CurrentPage = request.Paging?.StartIndex ?? 1;
			pagedResults.TotalPages = pages;
			pagedResults.TotalCount = count;

			return pagedResults;
		}

		public ProductTypePagedResults Any(GetProductTypes request)
		{
			return GetPagedResults(request, false);
		}

		public ProductTypePagedResults Any(GetProductTypesAsListing request)
		{
			return GetPagedResults(request, true);
		}

		public TypeModel Any(GetProductType request)
		{
			return (TypeModel)Workflows.ProductTypes.Get(request.ID);
		}

		public TypeModel Any(GetProductTypeByKey request)
		{
			return (TypeModel)Workflows.ProductTypes.Get(request.Key);
		}

		public int? Any(CheckProductTypeExistsByKey request)
		{
			return Workflows.ProductTypes.CheckExistsByKey(request.Key);
		}

		public TypeModel Any(CreateProductType request)
		{
			return (TypeModel)Workflows.ProductTypes.Create(request);
		}

		public TypeModel Any(UpdateProductType request)
		{
			return (TypeModel)Workflows.ProductTypes.Update(request);
		}

		public bool Any(DeactivateProductType request)
		{
			return Workflows.ProductTypes.Deactivate(request.ID);
		}

		public bool Any(DeactivateProductTypeByKey request)
		{
			return Workflows.ProductTypes.Deactivate(request.Key);
		}

		public bool Any(ReactivateProductType request)
		{
			return Workflows.ProductTypes.Reactivate(request.ID);
		}

		public bool Any(ReactivateProductTypeByKey request)
		{
			return Workflows.ProductTypes.Reactivate(request.Key);
		}

		public bool Any(DeleteProductType request)
		{
			return Workflows.ProductTypes.Delete(request.ID);
		}

		public bool Any(DeleteProductTypeByKey request)
		{
			return Workflows.ProductTypes.Delete(request.Key);
		}
	}
}
