using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics.Contracts;
using System.Linq;

using MileTro.Interfaces.Factories;
using MileTro.Interfaces.Models;
using MileTro.Interfaces.Workflow;
using MileTro.Models;
using MileTro.Extensions;
using MileTro.Service.Integrations;
using MileTro.Utilities;

using ServiceStack;
using StructureMap.Pipeline;

namespace MileTro.Framework.Shopping
{
	/// <summary>
	/// Cart Service
	/// </summary>
	public class CartService : MileTroServiceBase
	{
		#region Properties

		/// <summary>
		/// Cached product restrictions dictionary.
		/// Key = typeName.
		/// Value = account parameter to check against.
		/// </summary>
		private static Dictionary<string, string> productRestrictionsKeys;

		/// <summary>
		/// Cached product restrictions dictionary.
		/// Key = typeName.
		/// Value = account parameter to check against.
		/// </summary>
		private static IReadOnlyDictionary<string, string> ProductRestrictionsKeys
		{
			get
			{
				if (productRestrictionsKeys == null)
				{
					var disableProductRestrictions = ConfigurationManager.AppSettings["SystemValues.Purchasing.DoProductRestrictions"]?.ToLower() == "true";
					var typeName = ConfigurationManager.AppSettings["SystemValues.Purchasing.ProductRestrictionsKeys"];

					if (!disableProductRestrictions || string.IsNullOrWhiteSpace(typeName))
					{
						productRestrictionsKeys = new Dictionary<string, string>();
					}
					else
					{
						productRestrictionsKeys = new Dictionary<string, string>();
						var pairs = typeName.Split(';');
						foreach (var pair in pairs)
						{
							var kvp = pair.Split('|');
							productRestrictionsKeys.Add(kvp[0], kvp[1]);
						}
					}
				}

				return productRestrictionsKeys;
			}
		}

		#endregion Properties

		#region Routes
		/// <summary>
		/// Get current cart.
		/// </summary>
		/// <param name="request">The search parameters.</param>
		/// <returns>The cart</returns>
		public CartModel Any(GetCurrentCart request)
		{
			// Contracts
			Contract.Requires<ArgumentNullException>(request != null, "request != null");

			// Workflow
			PickupCartCookie();
			var cart = Workflows.Carts.Get(SessionCartGuid, CurrentAccountPricePointKey, request.TypeName ?? "Cart", new TaxProvider(), CurrentAccount?.IsTaxable ?? true);

			{
				var discounter = RegistryLoader.ContainerInstance.GetInstance<IDiscountFactory>(new ExplicitArguments(new Dictionary<string, object>() { { "cart", cart } }));
				discounter.ResolveCurrentDiscounts();
				foreach (var item in discounter.GetCartLineItems().ToList().Cast<SalesItemBaseModel>())
				{
					cart.SalesItems.Add(item);
				}
				cart.Totals = discounter.GetCartTotals(cart.Totals);
			}

			// Return result
			return (CartModel)cart;
		}

		/// <summary>
		/// Gets the current cart items.
		/// </summary>
		/// <param name="request">The search parameters.</param>
		/// <returns>The cart items</returns>
		public List<CartItemSearchResultModel> Any(GetCurrentCartItems request)
		{
			// Contracts
			Contract.Requires<ArgumentNullException>(request != null, "request != null");

			// Params
			PickupCartCookie();
			var cart = Workflows.Carts.Get(SessionCartGuid, CurrentAccountPricePointKey, request.TypeName ?? "Cart", new TaxProvider(), CurrentAccount?.IsTaxable ?? true);
			var model = new CartItemSearchModel
			{
				ShoppingCartID = cart.ID,
			};

			// Workflow
			var results = Workflows.CartItems.Search(model, out int count, out int total).Cast<CartItemSearchResultModel>().ToList();

			// Return result
			return results;
		}

		/// <summary>
		/// Adds the cart item.
		/// </summary>
		/// <param name="request">The request.</param>
		/// <returns>The cart item</returns>
		public SalesItemBaseModel Any(AddCartItem request)
		{
			// Contracts
			Contract.Requires<ArgumentNullException>(request != null, "request != null");

			// If acct is restricted
			if (CurrentAccount != null && !Workflows.CartItems.CheckIfProductIsPurchasableByCurrentAccount(CurrentAccount?.Type?.Name, request.ProductID, ProductRestrictionsKeys))
			{
				throw new InvalidOperationException("This account is not allowed to purchase this product. Please contact support for assistance");
			}

			var settings = RegistryLoader.ContainerInstance.GetInstance<IPriceFactorySettings>();
			var prices = RegistryLoader.ContainerInstance.GetInstance<IPriceFactory>(new ExplicitArguments(new Dictionary<string, object> { { "settings", settings } }));

			var cart = Workflows.Carts.Get(SessionCartGuid, CurrentAccountPricePointKey, request.TypeName ?? "Cart", new TaxProvider(), CurrentAccount?.IsTaxable ?? true);

			// Workflow
			var lineItem = Workflows.CartItems.Create(
				new SalesItemBaseModel
				{
					VariantIDs = request.VariantProductIDs,
					ProductID = request.ProductID,
					MasterID = cart.ID.Value,
					Quantity = request.Quantity,
					CartSessionID = SessionCartGuid,
				},
				SessionCartGuid,
				request.TypeName ?? "Cart",
				request.AddAttribute,
				prices,
				CurrentAccountPricePointKey,
				CurrentUser?.ID
			);

			// Return result
			return (SalesItemBaseModel)lineItem;
		}

		///<summary>
		/// Add multiple cart items.
		///</summary>
		///<param name="request">The search paramters</param>
		///<returns>The created cart items</returns>
		public List<SalesItemBaseModel> Any(AddCartItems request)
		{
			// Contracts
			Contract.Requires<ArgumentNullException>(request != null, "request != null");

			// Params
			var cart = Workflows.Carts.Get(SessionCartGuid, CurrentAccountPricePointKey, request.TypeName ?? "Cart", new TaxProvider(), CurrentAccount?.IsTaxable ?? true);
			var items = request.Items
				.Select((i) => new SalesItemBaseModel
				{
					CartSessionID = SessionCartGuid,
					ProductID = i.ProductID,
					Quantity = i.Quantity,
					VariantIDs = i.VariantIDs,
					MasterID = cart.ID.Value,
				})
				.Where(ci =>
				{
					if (CurrentAccount != null)
					{
						return Workflows.CartItems.CheckIfProductIsPurchasableByCurrentAccount(CurrentAccount?.Type?.Name, ci.ProductID.Value, ProductRestrictionsKeys);
					}

					return true;
				})
				.Cast<ISalesItemBaseModel>()
				.ToList();

			// Workflow
			var lineItems = Workflows.CartItems.Create(
				items,
				SessionCartGuid,
				request.TypeName ?? "Cart",
				false,
				CurrentUser?.ID
			);

			// Return result
			return lineItems.Cast<SalesItemBaseModel>().ToList();
		}

		///<summary>
		/// Applies a discount code to the current cart.
		///</summary>
		///<param name="request">The request.</param>
		///<returns>Whether the code was valid and the first error message</returns>
		public AddCartDiscountCodeResult Any(AddDiscount request)
		{
			// Contracts
			Contract.Requires<ArgumentNullException>(request != null, "request != null");

			// Workflow
			var cart = Workflows.Carts.Get(SessionCartGuid, CurrentAccountPricePointKey, "Cart", new TaxProvider(), CurrentAccount?.IsTaxable ?? true);

			// Workflow
			var discounter = RegistryLoader.ContainerInstance.GetInstance<IDiscountFactory>(new ExplicitArguments(new Dictionary<string, object>() { { "cart", cart } }));
			var response = discounter.ResolveDiscount(request.Code);

			// Return result
			return new AddCartDiscountCodeResult()
			{
				Valid = bool.Parse(response.Status),
				Message = response.Errors?.FirstOrDefault()?.Details,
			};
		}

		/// <summary>
		/// Updates the cart.
		/// </summary>
		/// <param name="request">The request.</param>
		/// <returns>The cart</returns>
		public CartModel Any(UpdateCart request)
		{
			// Contracts
			Contract.Requires<ArgumentNullException>(request != null, "request != null");

			// Workflow
			PickupCartCookie();
			var cart = Workflows.Carts.CheckExistsByGuid(SessionCartGuid);

			// Workflow
			var lineItem = Workflows.Carts
				.Update(
					new CartModel()
					{
						ID = cart,
						SessionID = SessionCartGuid,
						ShippingAddress = request.ShippingAddress,
						DueDate = request.RequestedShipDate,
						TypeName = request.TypeName,
					}
				);

			// Return result
			return (CartModel)lineItem;
		}

		/// <summary>
		/// Updates the cart item.
		/// </summary>
		/// <param name="request">The request.</param>
		/// <returns>The cart item</returns>
		public SalesItemBaseModel Any(UpdateCartItem request)
		{
			// Contracts
			Contract.Requires<ArgumentNullException>(request != null, "request != null");

			// If acct is restricted
			if (CurrentAccount != null && !Workflows.CartItems.CheckIfProductIsPurchasableByCurrentAccount(CurrentAccount?.Type?.Name, request.ID, ProductRestrictionsKeys))
			{
				throw new InvalidOperationException("This account is not allowed to purchase this product. Please contact support for assistance");
			}

			// Workflow
			var result = Workflows.CartItems.Update(
				new SalesItemBaseModel()
				{
					CartSessionID = SessionCartGuid,
					ProductID = request.ID,
					Quantity = request.Quantity,
				},
				SessionCartGuid,
				"Cart"
			) ? Workflows.Carts.Get(SessionCartGuid, CurrentAccountPricePointKey, "Cart", new TaxProvider(), CurrentAccount?.IsTaxable ?? true).SalesItems.FirstOrDefault(i => i.ProductID == request.ID) as SalesItemBaseModel : null;

			// Return result
			return result;
		}

		/// <summary>
		/// Updates the cart item.
		/// </summary>
		/// <param name="request">The request.</param>
		/// <returns>The cart</returns>
		public List<SalesItemBaseModel> Any(UpdateCartItems request)
		{
			// Contracts
			Contract.Requires<ArgumentNullException>(request != null, "request != null");

			// Workflow
			var result = Workflows.CartItems.Update(
				request.Items
					.Select(i => new SalesItemBaseModel()
					{
						CartSessionID = SessionCartGuid,
						ProductID = i.ProductID,
						Quantity = i.Quantity,
						VariantIDs = i.VariantIDs,
					})
					.Cast<ISalesItemBaseModel>()
					.ToList(),
				SessionCartGuid,
				request.TypeName ?? "Cart"
			) ? Workflows.Carts.Get(SessionCartGuid, CurrentAccountPricePointKey, request.TypeName ?? "Cart", new TaxProvider(), CurrentAccount?.IsTaxable ?? true).SalesItems.Cast<SalesItemBaseModel>().ToList() : null;

			// Return result
			return result;
		}

		/// <summary>
		/// Removes a cart item.
		/// </summary>
		/// <param name="request">The request.</param>
		/// <returns>Success indicator.</returns>
		public bool Post(RemoveCartItemByProductIDAndType request)
		{
			// Contracts
			Contract.Requires<ArgumentNullException>(request != null, "request != null");

			// Return result
			return Workflows.CartItems.Deactivate(request.ProductID, request.TypeName, SessionCartGuid);
		}

		/// <summary>
		/// Removes a cart item.
		/// </summary>
		/// <param name="request">The request.</param>
		/// <returns>Success indicator.</returns>
		public bool Post(RemoveCartItem request)
		{
			// Contracts
			Contract.Requires<ArgumentNullException>(request != null, "request != null");

			// Return result
			return Workflows.CartItems.Deactivate(request.ID);
		}

		/// <summary>
		/// Removes a discount.
		/// </summary>
		/// <param name="request">The request.</param>
		/// <returns>Success indicator.</returns>
		public bool Any(RemoveCartDiscount request)
		{
			// Contracts
			Contract.Requires<ArgumentNullException>(request != null, "request != null");

			// Workflow
			var cart = Workflows.Carts.Get(SessionCartGuid, CurrentAccountPricePointKey, "Cart", new TaxProvider(), CurrentAccount?.IsTaxable ?? true);

			// Workflow
			var discounter = RegistryLoader.ContainerInstance.GetInstance<IDiscountFactory>(new ExplicitArguments(new Dictionary<string, object>() { { "cart", cart } }));
			var response = discounter.RemoveDiscount(new AppliedDiscountInfo
			{
				DiscountID = request.AppliedID ?? request.ID ?? 0,
			}, request.DiscountType, request.AppliedID != null);

			// Return result
			bool.TryParse(response.Status, out bool result);
			return result;
		}

		/// <summary>
		/// Validates the cart is ready for checkout.
		/// </summary>
		/// <param name="request">The search parameters.</param>
		/// <returns>The cart validation results</returns>
		public CartValidationResultModel Any(ValidateReadyForCheckout request)
		{
			// Contracts
			Contract.Requires<ArgumentNullException>(request != null, "request != null");

			// Workflow
			var taxProvider = new TaxProvider();
			var cart = Workflows.Carts.Get(SessionCartGuid, CurrentAccountPricePointKey, request.TypeName ?? "Cart", taxProvider, CurrentAccount?.IsTaxable ?? true);
			{
				var discounter = RegistryLoader.ContainerInstance.GetInstance<IDiscountFactory>(new ExplicitArguments(new Dictionary<string, object>() { { "cart", cart } }));
				discounter.ResolveCurrentDiscounts();
				foreach (var item in discounter.GetCartLineItems().ToList().Cast<SalesItemBaseModel>())
				{
					cart.SalesItems.Add(item);
				}
				cart.Totals = discounter.GetCartTotals(cart.Totals);
			}

			var results = Workflows.Carts.ValidateReadyForCheckout(
				cart,
				CurrentAccount,
				ProductRestrictionsKeys,
				taxProvider
			);

			// Return result
			return (CartValidationResultModel)results;
		}

		/// <summary>
		/// Adds the buffer SKU cart item to the provided cart(s).
		/// </summary>
		/// <param name="request">The search parameters.</param>
		/// <returns>The cart item</returns>
		public bool Any(AddBufferSkuCartItem request)
		{
			// Contracts
			Contract.Requires<ArgumentNullException>(request != null, "request != null");

			var response = Workflows.CartItems.AddBufferSkuCartItem(
				SessionCartGuid,
				request.BufferSkuSEOURL,
				request.AmountToFill.Replace("$", ""),
				CurrentAccountPricePointKey,
				CurrentUser?.ID
			);

			// Return result
			return response;
		}

		/// <summary>
		/// Adds the buffer fee SKU line item to fill the order amount.
		/// </summary>
		/// <param name="request">The search parameters.</param>
		/// <returns>The cart item</returns>
		public bool Any(AddBufferFeeToCart request)
		{
			// Contracts
			Contract.Requires<ArgumentNullException>(request != null, "request != null");

			var currentCart = Any(new GetCurrentCart());
			var addedToCart = Workflows.Carts.AddCartFee(currentCart, request.AmountToFee) != null;

			// Return result
			return addedToCart;
		}

		#endregion Routes
	}

	/// <summary>
	/// Checkout request for the current cart
	/// </summary>
	[Route("/Cart/Current/Checkout", "POST", Summary = "Checkout the current shopping cart")]
	public class Checkout : CheckoutModel, IReturn<CheckoutResult>
	{
	}

	/// <summary>
	/// PayPal checkout request for the current cart
	/// </summary>
	[Route("/Cart/Current/PaypalCheckout", "POST", Summary = "Checkout the current shopping cart")]
	public class PaypalCheckout : CheckoutModel, IReturn<CheckoutResult>
	{
	}

	/// <summary>
	/// PayPal checkout return request
	/// </summary>
	[Route("/Cart/Current/PaypalCheckoutReturn", "POST", Summary = "Checkout the current shopping cart")]
	public class PaypalCheckoutReturn : IReturn<CheckoutResult>
	{
		/// <summary>
		/// PayPal token.
		/// </summary>
		[ApiMember(Name = "Token", Description = "Paypal Token", ParameterType = "body", DataType = "string", IsRequired = true)]
		public string Token { get; set; }

		/// <summary>
		/// PayPal payer ID.
		/// </summary>
		[ApiMember(Name = "PayerID", Description = "Paypal PayerID", ParameterType = "body", DataType = "string", IsRequired = true)]
		public string PayerID { get; set; }
	}

	/// <summary>
	/// Checkout return action request
	/// </summary>
	[Route("/Cart/Current/CheckoutReturn", "POST", Summary = "Checkout return action for paypal implementation")]
	public class CheckoutReturnAction : IReturn<CheckoutResult>
	{
		/// <summary>
		/// Account CustomKey.
		/// </summary>
		[ApiMember(Name = "CustomKey", Description = "Account CustomKey", ParameterType = "body", DataType = "string", IsRequired = true)]
		public string CustomKey { get; set; }

		/// <summary>
		/// Account ExternalUser ID.
		/// </summary>
		[ApiMember(Name = "ExternalUserID", Description = "Account ExternalUser ID", ParameterType = "body", DataType = "int", IsRequired = true)]
		public int ExternalUserID { get; set; }

		/// <summary>
		/// Transaction token.
		/// </summary>
		[ApiMember(Name = "Token", Description = "Transaction token", ParameterType = "body", DataType = "string", IsRequired = true)]
		public string Token { get; set; }
	}
}
