namespace MileTro.Framework.Products
{
	using Framework;
	using System.Linq;
	using MileTro.Models;
	using ServiceStack;

	/// <summary>
	/// Use to get a specific product association type by the custom key
	/// </summary>
	[Route("/Products/ProductAssociationType/{Key}/Key", "GET", Summary = "Use to get a specific product association type by the custom key")]
	public class GetProductAssociationTypeByKey : ImplementsKey, IReturn<TypeModel>
	{
	}

	/// <summary>
	/// Check if this key exists and return the id if it does (null if it does not)
	/// </summary>
	[Route("/Products/ProductAssociationType/Exists/{Key}", "POST", Summary = "Check if this key exists and return the id if it does (null if it does not)")]
	public class CheckProductAssociationTypeExistsByKey : ImplementsKey, IReturn<int?>
	{
	}

	/// <summary>
	/// Use to create a new product association type
	/// </summary>
	[Authenticate]
	[Route("/Products/ProductAssociationType/Create", "POST", Summary = "Use to create a new product association type")]
	public class CreateProductAssociationType : TypeModel, IReturn<TypeModel>
	{
	}

	/// <summary>
	/// Use to update a specific product association type
	/// </summary>
	[Authenticate]
	[Route("/Products/ProductAssociationType/{ID}", "POST", Summary = "Use to create a new product association type")]
	public class UpdateProductAssociationType : TypeModel, IReturn<TypeModel>
	{
	}

	/// <summary>
	/// Deactivate a specific product association type from the system [Soft-Delete]
	/// </summary>
	[Authenticate]
	[Route("/Products/ProductAssociationType/{ID}/Deactivate", "POST", Summary = "Deactivate a specific product association type from the system [Soft-Delete]")]
	public class DeactivateProductAssociationType : ImplementsID, IReturn<bool>
	{
	}

	/// <summary>
	/// Deactivate a specific product association type from the system [Soft-Delete]
	/// </summary>
	[Authenticate]
	[Route("/Products/ProductAssociationType/{Key}/Deactivate/Key", "POST", Summary = "Deactivate a specific product association type from the system [Soft-Delete]")]
	public class DeactivateProductAssociationTypeByKey : ImplementsKey, IReturn<bool>
	{
	}

	/// <summary>
	/// Reactivate a specific product association type from the system [Restore from Soft-Delete]
	/// </summary>
	[Authenticate]
	[Route("/Products/ProductAssociationType/{ID}/Reactivate", "POST", Summary = "Reactivate a specific product association type from the system [Restore from Soft-Delete]")]
	public class ReactivateProductAssociationType : ImplementsID, IReturn<bool>
	{
	}

	/// <summary>
	/// Reactivate a specific product association type from the system [Restore from Soft-Delete]
	/// </summary>
	[Authenticate]
	[Route("/Products/ProductAssociationType/{Key}/Reactivate/Key", "POST", Summary = "Reactivate a specific product association type from the system [Restore from Soft-Delete]")]
	public class ReactivateProductAssociationTypeByKey : ImplementsKey, IReturn<bool>
	{
	}

	/// <summary>
	/// Removes a specific product association type from the system [Hard-Delete]
	/// </summary>
	[Authenticate]
	[Route("/Products/ProductAssociationType/{ID}/Delete", "POST", Summary = "Removes a specific product association type from the system [Hard-Delete]")]
	public class DeleteProductAssociationType : ImplementsID, IReturn<bool>
	{
	}

	/// <summary>
	/// Removed a specific product association type from the system [Hard-Delete]
	/// </summary>
	[Authenticate]
	[Route("/Products/ProductAssociationType/{Key}/Delete/Key", "POST", Summary = "Removed a specific product association type from the system [Hard-Delete]")]
	public class DeleteProductAssociationTypeByKey : ImplementsKey, IReturn<bool>
	{
	}

	/// <summary>
	/// ProductAssociationTypePagedResults
	/// </summary>
	public class ProductAssociationTypePagedResults : PagedResults<TypeModel>
	{
	}

	/// <summary>
	/// ProductAssociationTypeService
	/// </summary>
	public class ProductAssociationTypeService : MileTroServiceBase
	{
		private ProductAssociationTypePagedResults GetPagedResults(TypeSearchModel request, bool asListing)
		{
			var pagedResults = new ProductAssociationTypePagedResults();
			int pages;
			int count;
			pagedResults.Results = Workflows.ProductAssociationTypes.Search(request, asListing, out pages, out count).Cast<TypeModel>().ToList();
			pagedResults.CurrentCount = pagedResults.Results.Count;
			pagedResults.CurrentPage = request.Paging?.StartIndex ?? 1;
			pagedResults.TotalPages = pages;
			pagedResults.TotalCount = count;

			return pagedResults;
		}

		public ProductAssociationTypePagedResults Any(GetProductAssociationTypes request)
		{
			return GetPagedResults(request, false);
		}

		public ProductAssociationTypePagedResults Any(GetProductAssociationTypesAsListing request)
		{
			return GetPagedResults(request, true);
		}

		public TypeModel Any(GetProductAssociationType request)
		{
			return (TypeModel)Workflows.ProductAssociationTypes.Get(request.ID);
		}

		public TypeModel Any(GetProductAssociationTypeByKey request)
		{
			return (TypeModel)Workflows.ProductAssociationTypes.Get(request.Key);
		}

		public int? Any(CheckProductAssociationTypeExistsByKey request)
		{
			return Workflows.ProductAssociationTypes.CheckExistsByKey(request.Key);
		}

		public TypeModel Any(CreateProductAssociationType request)
		{
			return (TypeModel)Workflows.ProductAssociationTypes.Create(request);
		}

		public TypeModel Any(UpdateProductAssociationType request)
		{
			return (TypeModel)Workflows.ProductAssociationTypes.Update(request);
		}

		public bool Any(DeactivateProductAssociationType request)
		{
			return Workflows.ProductAssociationTypes.Deactivate(request.ID);
		}

		public bool Any(DeactivateProductAssociationTypeByKey request)
		{
			return Workflows.ProductAssociationTypes.Deactivate(request.Key);
		}

		public bool Any(ReactivateProductAssociationType request)
		{
			return Workflows.ProductAssociationTypes.Reactivate(request.ID);
		}

		public bool Any(ReactivateProductAssociationTypeByKey request)
		{
			return Workflows.ProductAssociationTypes.Reactivate(request.Key);
		}

		public bool Any(DeleteProductAssociationType request)
		{
			return Workflows.ProductAssociationTypes.Delete(request.ID);
		}

		public bool Any(DeleteProductAssociationTypeByKey request)
		{
			return Workflows.ProductAssociationTypes.Delete(request.Key);
		}
	}
}
