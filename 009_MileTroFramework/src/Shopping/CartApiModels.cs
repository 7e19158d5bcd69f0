/*
 * Defines the ServiceStack request types for the current user's cart API: adding, updating and
 * removing items, applying and removing discount codes, checking readiness for checkout, and
 * adding buffer items or fees. Each class is bound to a verb and path by its Route attribute,
 * declares through IReturn<T> the response type that typed clients deserialize, and exposes
 * properties that ServiceStack fills from route placeholders, the query string or the body. The
 * classes hold only data and metadata; no logic runs in them. Most requests carry an optional
 * TypeName naming which cart the operation targets.
 */
using MileTro.Models;
using ServiceStack;
using System;
using System.Collections.Generic;

namespace MileTro.Framework.Shopping
{
	#region Cart
	/// <summary>
	/// Every property here is optional, so a body that sends only some of them leaves the rest
	/// null.
	/// </summary>
	[Route("/Cart/Current", "POST", Summary = "Use to update information for the current users cart")]
	public class UpdateCart : IReturn<CartModel>
	{
		[ApiMember(Name = "ShippingAddress", Description = "The shipping address of the cart", ParameterType = "body", DataType = "AddressModel", IsRequired = false)]
		public AddressModel ShippingAddress { get; set; }

		[ApiMember(Name = "RequestedReceiveDate", Description = "The date when a user would like to receive their products", ParameterType = "body", DataType = "DateTime?", IsRequired = false)]
		public DateTime? RequestedShipDate { get; set; }

		[ApiMember(Name = "TypeName", Description = "Cart Type Name", ParameterType = "body", DataType = "string", IsRequired = false)]
		public string TypeName { get; set; }
	}

	#endregion

	#region Cart Items

	/// <summary>
	/// Returns a single sales item model for the one product added.
	/// </summary>
	[Route("/Cart/Current/Item/Add", "POST", Summary = "Use to add an item to the cart")]
	public class AddCartItem : IReturn<SalesItemBaseModel>
	{
		[ApiMember(Name = "ProductID", Description = "The ID of the product to add", ParameterType = "body", DataType = "int", IsRequired = true)]
		public int ProductID { get; set; }

		[ApiMember(Name = "AddAttribute", Description = "flag to add attributes", ParameterType = "body", DataType = "bool", IsRequired = false)]
		public bool AddAttribute { get; set; }

		/// <summary>
		/// ApiMember only describes the member for the generated API metadata; it does not by
		/// itself reject a request that omits a list marked IsRequired.
		/// </summary>
		[ApiMember(Name = "VariantProductIDs", Description = "Variant Product IDs", ParameterType = "body", DataType = "Array<int>", IsRequired = true)]
		public List<int> VariantProductIDs { get; set; }

		/// <summary>
		/// A plain int, so a body without Quantity binds as 0 rather than null; the handler cannot
		/// tell an omitted quantity from an explicit zero.
		/// </summary>
		[ApiMember(Name = "Quantity", Description = "The quantity of the product to add", ParameterType = "body", DataType = "int", IsRequired = false)]
		public int Quantity { get; set; }

		[ApiMember(Name = "TypeName", Description = "Cart Type Name", ParameterType = "body", DataType = "string", IsRequired = false)]
		public string TypeName { get; set; }

		[ApiMember(Name = "CartItemAttributes", Description = "Cart Item Attributes", ParameterType = "body", DataType = "List<AttributeModel>", IsRequired = false)]
		public List<AttributeModel> CartItemAttributes { get; set; }
	}

	/// <summary>
	/// The batch form of AddCartItem, taking full item models and returning a list of item models.
	/// </summary>
	[Route("/Cart/Current/Items/Add", "POST", Summary = "Use to add items to the cart")]
	public class AddCartItems : IReturn<List<SalesItemBaseModel>>
	{
		[ApiMember(Name = "Items", Description = "Cart items to add", ParameterType = "body", DataType = "List<CartItemModel", IsRequired = true)]
		public List<SalesItemBaseModel> Items { get; set; }

		[ApiMember(Name = "TypeName", Description = "Cart Type Name", ParameterType = "body", DataType = "string", IsRequired = false)]
		public string TypeName { get; set; }
	}

	/// <summary>
	/// The {ID} placeholder binds the path segment to the ID property, so posting to
	/// /Cart/Current/Item/42 sets ID to 42.
	/// </summary>
	[Route("/Cart/Current/Item/{ID}", "POST", Summary = "Use to update an item from the current users cart")]
	public class UpdateCartItem : IReturn<SalesItemBaseModel>
	{
		[ApiMember(Name = "ID", Description = "The ID of the cart item to update", ParameterType = "body", DataType = "int", IsRequired = true)]
		public int ID { get; set; }

		[ApiMember(Name = "Quantity", Description = "The quantity of the product to update", ParameterType = "body", DataType = "int", IsRequired = false)]
		public int Quantity { get; set; }
	}

	/// <summary>
	/// Unlike UpdateCartItem, no item ID appears in the path; each entry in Items carries its own
	/// data.
	/// </summary>
	[Route("/Cart/Current/Items/Update", "POST", Summary = "Use to update multiple items in the current user's cart")]
	public class UpdateCartItems : IReturn<List<SalesItemBaseModel>>
	{
		[ApiMember(Name = "Items", Description = "Cart items to update", ParameterType = "body", DataType = "List<CartItemModel>", IsRequired = true)]
		public List<SalesItemBaseModel> Items { get; set; }

		[ApiMember(Name = "TypeName", Description = "Cart Type Name", ParameterType = "body", DataType = "string", IsRequired = false)]
		public string TypeName { get; set; }
	}

	/// <summary>
	/// The route has no placeholder, so the ID members inherited from ImplementsID must come from
	/// the body or query string.
	/// </summary>
	[Route("/Cart/Current/Item/Remove/", "POST", Summary = "Use to remove an item from the current users cart of the specified type (defaults to 'Cart')")]
	public class RemoveCartItem : ImplementsID, IReturn<bool>
	{
	}

	/// <summary>
	/// Both placeholders are required path segments, so a request must supply a product ID and a
	/// cart type name, for example /Cart/Current/Item/Remove/7/Cart.
	/// </summary>
	[Route("/Cart/Current/Item/Remove/{ProductID}/{TypeName}", "POST", Summary = "Use to remove an item from the current users cart of the specified type (defaults to 'Cart')")]
	public class RemoveCartItemByProductIDAndType : IReturn<bool>
	{
		[ApiMember(Name = "ProductID", Description = "Product ID", ParameterType = "path", DataType = "int", IsRequired = true)]
		public int ProductID { get; set; }

		[ApiMember(Name = "TypeName", Description = "Cart Type Name", ParameterType = "path", DataType = "string", IsRequired = true)]
		public string TypeName { get; set; }
	}

	#endregion

	#region Cart Discounts

	/// <summary>
	/// The code binds from the {Code} path segment.
	/// </summary>
	[Route("/Cart/Discount/{Code}", "POST", Summary = "Use to add and validate a discount code")]
	public class AddDiscount : IReturn<AddCartDiscountCodeResult>
	{
		[ApiMember(Name = "Code", Description = "Discount Code", ParameterType = "body", DataType = "string", IsRequired = true)]
		public string Code { get; set; }
	}

	/// <summary>
	/// Served over GET, so ServiceStack fills ID, AppliedID and DiscountType from the query string.
	/// </summary>
	[Route("/Cart/Discount/RemoveDiscount/", "GET", Summary = "Remove", Notes = "Use to remove an Cart Discount Code from the current users cart")]
	public class RemoveCartDiscount : IReturn<bool>
	{
		/// <summary>
		/// Nullable, so an omitted value stays null and can be told apart from 0.
		/// </summary>
		[ApiMember(Name = "ID", Description = "Cart Discount Code ID", ParameterType = "body", DataType = "int?", IsRequired = false)]
		public int? ID { get; set; }

		[ApiMember(Name = "AppliedID", Description = "Cart Discount Code ID", ParameterType = "body", DataType = "int?", IsRequired = false)]
		public int? AppliedID { get; set; }

		[ApiMember(Name = "DiscountType", Description = "Cart Discount Code ID", ParameterType = "body", DataType = "string", IsRequired = false)]
		public string DiscountType { get; set; }
	}

	#endregion

	#region Checkout

	/// <summary>
	/// Over GET, TypeName arrives as a query string value.
	/// </summary>
	[Route("/Cart/Current/ValidateReadyForCheckout/", "GET", Summary = "Remove", Notes = "Use to determine if the current cart meets all requirements to perform checkout")]
	public class ValidateReadyForCheckout : IReturn<CartValidationResultModel>
	{
		[ApiMember(Name = "TypeName", Description = "Cart Type Name", ParameterType = "body", DataType = "string", IsRequired = false)]
		public string TypeName { get; set; }
	}

	/// <summary>
	/// Both values are strings, so any numeric use of AmountToFill needs parsing on the server
	/// side.
	/// </summary>
	[Route("/Cart/Current/AddBufferSkuCartItem/", "GET", Summary = "Remove", Notes = "Use to add the Bugger Sku in a quantity that will allow the requirements to be met")]
	public class AddBufferSkuCartItem : IReturn<bool>
	{
		[ApiMember(Name = "BufferSkuSEOURL", Description = "Buffer Sku SEO URL", ParameterType = "body", DataType = "string", IsRequired = true)]
		public string BufferSkuSEOURL { get; set; }

		/// <summary>
		/// The quantity is derived as this amount divided by the item's cost.
		/// </summary>
		[ApiMember(Name = "AmountToFill", Description = "Amount to Fill (will divide cost of item to get quantity to add)", ParameterType = "body", DataType = "string", IsRequired = true)]
		public string AmountToFill { get; set; }
	}
	#endregion

	#region Checkout
	/// <summary>
	/// Unlike AddBufferSkuCartItem, this request names no product and carries only an amount.
	/// </summary>
	[Route("/Cart/Current/AddBufferFeeToCart/", "GET", Summary = "Remove", Notes = "Use to add the Bugger Sku in a quantity that will allow the requirements to be met")]
	public class AddBufferFeeToCart : IReturn<bool>
	{
		/// <summary>
		/// Sent as a string over GET, so it reaches the DTO from the query string unparsed.
		/// </summary>
		[ApiMember(Name = "AmountToFee", Description = "Amount to Fee", ParameterType = "body", DataType = "string", IsRequired = true)]
		public string AmountToFee { get; set; }
	}
	#endregion
}
