/*
 * Declares the product price point request routes and response types. The read routes carry no
 * Authenticate attribute, while the key check, create, update and deactivate routes require a
 * session.
 */
using System.Collections.Generic;
using MileTro.Interfaces.Framework;
using ServiceStack;

namespace MileTro.Framework.Products
{
	[Route("/Pricing/ProductPricePoints/", "GET", Summary = "Use to get Product Price Point")]
	public class GetProductPricePoints : Models.ProductPricePointSearchModel, IReturn<List<Models.ProductPricePointModel>> { }

	[Route("/Pricing/ProductPricePoints/Listing", "GET", Summary = "Use to get Product Price Point that contain the minimum data for a dropdown or combo box")]
	public class GetProductPricePointsAsListing : Models.ProductPricePointSearchModel, IReturn<List<Models.ProductPricePointModel>> { }

	[Route("/Pricing/ProductPricePoints/{ID}", "GET", Summary = "Use to get a specific Product Price Point")]
	public class GetProductPricePoint : ImplementsID, IReturn<Models.ProductPricePointModel> { }

	/// <summary>
	/// The key is not part of this path, so ServiceStack binds Key from the query string alongside
	/// the inherited search fields.
	/// </summary>
	[Route("/Pricing/ProductPricePoints/Key", "GET", Summary = "Use to get a specific Product Price Point by Custom Key")]
	public class GetProductPricePointByKey : Models.ProductPricePointSearchModel, IImplementsKey, IReturn<Models.ProductPricePointModel>
	{
		/// <summary>
		/// Declared here to satisfy IImplementsKey, because this class inherits the search model
		/// instead of ImplementsKey.
		/// </summary>
		public string Key { get; set; }
	}

	/// <summary>
	/// Key and the inherited search fields come from the POST request, and the nullable int
	/// response allows a null result.
	/// </summary>
	[Authenticate]
	[Route("/Pricing/ProductPricePoints/KeyExists", "POST", Summary = "Use to get the id of a specific Product Price Point by Custom Key")]
	public class CheckProductPricePointExistsByKey : Models.ProductPricePointSearchModel, IImplementsKey, IReturn<int?>
	{
		public string Key { get; set; }
	}

	[Authenticate]
	[Route("/Pricing/ProductPricePoints/Create", "POST", Summary = "Use to create Product Price Point")]
	public class CreateProductPricePoint : Models.ProductPricePointModel, IReturn<Models.ProductPricePointModel> { }

	/// <summary>
	/// Same path as GetProductPricePoint, but the POST verb routes it to update instead of read.
	/// </summary>
	[Authenticate]
	[Route("/Pricing/ProductPricePoints/{ID}", "POST", Summary = "Use to update Product Price Point")]
	public class UpdateProductPricePoint : Models.ProductPricePointModel, IReturn<Models.ProductPricePointModel> { }

	[Authenticate]
	[Route("/Pricing/ProductPricePoints/{ID}/Deactivate", "POST", Summary = "Use to deactivate a Product Price Point")]
	public class DeactivateProductPricePoint : ImplementsID, IReturn<bool> { }
}
