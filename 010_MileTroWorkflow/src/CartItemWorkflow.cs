namespace MileTro.Workflow
{
	using MileTro.DataModel;
	using MileTro.Interfaces.DataModel;
	using MileTro.Interfaces.Factories;
	using MileTro.Interfaces.Models;
	using MileTro.Interfaces.Workflow;
	using MileTro.Mapper;
	using MileTro.Models;
	using MileTro.Searching;
	using MoreLinq;
	using System;
	using System.Collections.Generic;
	using System.Data.Entity;
	using System.Diagnostics.Contracts;
	using System.Linq;

	public class CartItemWorkflow : WorkflowForNameableBases<ISalesItemBaseModel, ISalesItemBaseSearchModel, ICartItem, CartItem>, ICartItemWorkflow
	{
		/// <summary>
		/// Gets or sets the price factory.
		/// </summary>
		/// <value>Property for the price factory.</value>
		private IPriceFactory PriceFactory { get; }

		#region Constructors
		/// <summary>
		///   Initializes a new instance of the <see cref="CartItemWorkflow" /> class.
		/// </summary>
		/// <remarks>
		///   Do not expect any Primary-Alternate Database sync logic to work with this Constructor
		/// </remarks>
		public CartItemWorkflow()
		{
			PriceFactory = RegistryLoader.ContainerInstance.GetInstance<IPriceFactory>();
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="CartItemWorkflow" /> class.
		/// </summary>
		/// <param name="context">The context.</param>
		/// <param name="priceFactory">The price factory.</param>
		public CartItemWorkflow(IMileTroEntities context, IPriceFactory priceFactory) : base(context)
		{
			PriceFactory = priceFactory;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="CartItemWorkflow" /> class.
		/// </summary>
		/// <param name="context">The context.</param>
		/// <param name="altContext">The alt context.</param>
		/// <param name="priceFactory">The price factory.</param>
		public CartItemWorkflow(IMileTroEntities context, IMileTroEntities altContext, IPriceFactory priceFactory) : base(context, altContext)
		{
			PriceFactory = priceFactory;
		}
		#endregion

		/// <summary>
		/// Gets the database set.
		/// </summary>
		/// <returns>IDbSet.</returns>
		protected override IDbSet<CartItem> GetDbSet()
		{
			return EntityContext.CartItems;
		}

		///	<inheritdoc />
		public List<ICartItemSearchResultModel> Search(ICartItemSearchModel search, out int totalPages, out int totalCount)
		{
			var filteredCartItems = EntityContext.CartItems
				.FilterByActive()
				.FilterCartItemsByHasQuantity()
				.FilterByCartID(search.ShoppingCartID)
				.FilterByCartSessionID(search.CartSessionID);

			var products = filteredCartItems
				.OrderBy(x => x.ID)
				.FilterByPaging(search.Paging, out totalPages, out totalCount)
				.Select(x => new CartItemSearchResultModel
				{
					ShoppingCartItemID = x.ID,
					ShoppingCartID = x.MasterID,
					ProductID = x.ProductID,
					ProductName = x.Product.Name,
					ProductCustomKey = x.Product.CustomKey,
					ProductUnitPrice = x.Product.PriceBase.Value,
					ProductTotalPrice = x.Product.PriceBase.Value * x.Quantity,
					ProductSeoUrl = x.Product.SeoUrl,
					Quantity = x.Quantity,
					CreatedDate = x.CreatedDate,
					Active = x.Active,
					UserID = x.UserID,
					ProductThumbnailImage = x.Product.ProductImages.Select(pi => pi.Library.Image.ThumbFile.FileName).FirstOrDefault(),
				});

			return products.ToList<ICartItemSearchResultModel>();
		}

		private int GetOrAddCartTypeID(string name, DateTime timestamp)
		{
			Contract.Requires<ArgumentNullException>(!string.IsNullOrWhiteSpace(name), "Cart Type Name is required");
			Contract.Ensures(Contract.Result<int>() > 0, "Return Value will be greater than 0");
			var numberOfTimesToTry = 0;

			while (numberOfTimesToTry < 3)
			{
				var type = EntityContext.CartTypes.FilterByName(name, true).FirstOrDefault();
				if (type != null)
				{
					return type.ID;
				}

				AlternateContext.CartTypes.Add(new CartType
				{
					Active = true,
					CreatedDate = timestamp,
					Name = name,
				});
				SaveAlternateUnitOfWork(true);
				numberOfTimesToTry++;
			}

			const int errorReturnValue = 1;

			throw new InvalidOperationException($"Unable to get or add the cart type {name}; fallback value {errorReturnValue} is not a valid type ID");
		}

		private int GetOrAddCartID(Guid? cartSessionID, string type, DateTime timestamp, int? currentUserID)
		{
			Contract.Requires<ArgumentNullException>(!string.IsNullOrWhiteSpace(type), "Cart Type is required");
			Contract.Ensures(Contract.Result<int>() > 0, "Return Value will be greater than 0");
			var cartTypeID = GetOrAddCartTypeID(type, timestamp);
			var numberOfTimesToTry = 0;

			while (numberOfTimesToTry < 3)
			{
				var cart = EntityContext.Carts
					.FilterBySessionID(cartSessionID)
					.FilterByNullableTypeID(cartTypeID)
					.FirstOrDefault();

				if (cart != null)
				{
					if (!cart.UserID.HasValue && currentUserID.HasValue)
					{
						cart.UserID = currentUserID;
						SavePrimaryUnitOfWork(true);
					}

					return cart.ID;
				}

				AlternateContext.Carts.Add(new Cart
				{
					Active = true,
					CreatedDate = timestamp,
					TypeID = cartTypeID,
					SessionID = cartSessionID,
					StatusID = (int)Enumerations.CartStatuses.Pending,
					UserID = currentUserID
				});
				SaveAlternateUnitOfWork(false);
				numberOfTimesToTry++;
			}

			const int errorReturnValue = 1;

			throw new InvalidOperationException($"Unable to get or add the cart; fallback value {errorReturnValue} is not a valid cart ID");
		}

		/// <summary>
		/// Creates the specified cart item.
		/// </summary>
		/// <param name="model">The cart item.</param>
		/// <param name="cartSessionID">The cart session identifier.</param>
		/// <param name="cartType">Type of the cart.</param>
		/// <param name="addAttributes">if set to <c>true</c> [add attributes].</param>
		/// <param name="priceFactory">The price factory.</param>
		/// <param name="accountPricePointKey">The account price point key.</param>
		/// <param name="currentUserID">The current user identifier.</param>
		/// <returns>ICartItemViewModel.</returns>
		public ISalesItemBaseModel Create(ISalesItemBaseModel model, Guid? cartSessionID, string cartType, bool addAttributes, IPriceFactory priceFactory, string accountPricePointKey, int? currentUserID)
		{
			var cartItem = Create(model, cartSessionID, cartType, addAttributes, currentUserID);

			return cartItem.MapCartItemToSalesItemBaseModel(priceFactory, accountPricePointKey);
		}

		/// <summary>
		/// Creates the specified model.
		/// </summary>
		/// <param name="model">The model.</param>
		/// <param name="cartSessionID">The cart session identifier.</param>
		/// <param name="cartType">Type of the cart.</param>
		/// <param name="addAttributes">if set to <c>true</c> [add attributes].</param>
		/// <param name="currentUserID">The current user identifier.</param>
		/// <returns>ICartItem.</returns>
		/// <exception cref="System.ArgumentNullException">model</exception>
		/// <exception cref="System.InvalidOperationException"></exception>
		public ICartItem Create(ISalesItemBaseModel model, Guid? cartSessionID, string cartType, bool addAttributes, int? currentUserID)
		{
			Contract.Requires<ArgumentNullException>(model != null);

			var variantIDs = model.VariantIDs?.ToArray() ?? new int[] { };
			var product = EntityContext.Products.FilterByID(model.ProductID).FirstOrDefault();

			if (product == null)
			{
				throw new InvalidOperationException($"Invalid Product ID {model.ProductID}");
			}

			if (string.IsNullOrWhiteSpace(cartType))
			{
				cartType = "Cart";
			}

			var timestamp = DateExtensions.GenDateTime;
			var cartItem = EntityContext.CartItems
				.FilterByActive()
				.FilterCartItemsByProductID(model.ProductID)
				.FilterByCartSessionID(cartSessionID)
				.FilterByCartTypeName(cartType, true)
				.FilterByProductVariantIDList(variantIDs)
				.FirstOrDefault();

			model.Quantity = GetModifiedQuantity(product, model.Quantity, cartItem?.Quantity);

			if (model.Quantity <= 0)
			{
				return null;
			}

			if (cartItem != null)
			{
				Update(model, cartSessionID, cartType);

				return cartItem;
			}

			var cartID = GetOrAddCartID(cartSessionID, cartType, timestamp, currentUserID);
			cartItem = new CartItem
			{
				MasterID = cartID,
				ProductID = model.ProductID.Value,
				Quantity = model.Quantity,
				CreatedDate = timestamp,
				Active = true
			};

			if (addAttributes)
			{
				var attributes = product.Attributes.Select(productAttributes => new CartItemAttribute
				{
					Active = true,
					Value = productAttributes.AttributeValue.Value,
					CustomKey = productAttributes.AttributeValue.Attribute.Name,
					AttributeID = productAttributes.AttributeValue.AttributeID,
					CreatedDate = timestamp
				}).ToList();

				cartItem.Attributes = attributes;
			}

			foreach (var variantID in variantIDs)
			{
				cartItem.Variations.Add(new CartItemVariation
				{
					ProductID = variantID,
					CreatedDate = timestamp,
					Active = true
				});
			}

			EntityContext.CartItems.Add(cartItem);
			SavePrimaryUnitOfWork(false);

			return cartItem;
		}

		/// <summary>
		/// Create the specified cart items.
		/// </summary>
		/// <param name="models">The cart items.</param>
		/// <param name="cartSessionId">The cart session identifier.</param>
		/// <param name="cartType">Type of the cart.</param>
		/// <param name="addAttributes">if set to <c>true</c> [add attributes].</param>
		/// <param name="currentUserID">The current user identifier.</param>
		/// <returns>The cart items that could not be created.</returns>
		public List<ISalesItemBaseModel> Create(List<ISalesItemBaseModel> models, Guid? cartSessionId, string cartType, bool addAttributes, int? currentUserID)
		{
			if (models == null || !models.Any())
			{
				return new List<ISalesItemBaseModel>();
			}

			var notCreated = new List<ISalesItemBaseModel>();
			foreach (var model in models)
			{
				try
				{
					var cartItem = Create(model, cartSessionId, cartType, addAttributes, currentUserID);
					if (cartItem == null)
					{
						notCreated.Add(model);
					}
				}
				catch (Exception)
				{
					notCreated.Add(model);
				}
			}

			return notCreated;
		}

		/// <summary>
		/// Updates the specified cart items.
		/// </summary>
		/// <param name="models">The cart items.</param>
		/// <returns>bool.</returns>
		public bool Update(List<ISalesItemBaseModel> models, Guid? cartSessionId, string cartType)
		{
			if (models == null || !models.Any())
			{
				return true;
			}

			return models.Aggregate(true, (current, model) => current & Update(model, cartSessionId, cartType));
		}

		/// <summary>
		/// Updates the specified cart item.
		/// </summary>
		/// <param name="model">The cart item.</param>
		/// <returns>bool.</returns>
		public bool Update(ISalesItemBaseModel model, Guid? cartSessionId, string cartType)
		{
			if (cartType == null)
			{
				cartType = "Cart";
			}

			var variantIDs = model.VariantIDs?.ToArray() ?? new int[] { };

			var cartItem = EntityContext.CartItems
				.FilterByActive()
				.FilterByCartSessionID(cartSessionId)
				.FilterByCartTypeName(cartType, true)
				.FilterCartItemsByProductID(model.ProductID)
				.FilterByProductVariantIDList(variantIDs)
				.FirstOrDefault();

			if (cartItem == null)
			{
				return false;
			}

			var product = EntityContext.Products.FilterByID(model.ProductID).FirstOrDefault();
			if (product == null)
			{
				return false;
			}

			cartItem.Quantity = GetModifiedQuantity(product, model.Quantity);
			if (cartItem.Quantity <= 0)
			{
				return Deactivate(cartItem);
			}

			return SavePrimaryUnitOfWork(false);
		}

		/// <summary>
		/// Deactivates the specified product. Do not use when checking out.
		/// </summary>
		/// <param name="productID">The product identifier.</param>
		/// <param name="typeName">Name of the type.</param>
		/// <param name="cartSessionID">The cart session identifier.</param>
		/// <returns>bool.</returns>
		public bool Deactivate(int productID, string typeName, Guid? cartSessionID)
		{
			var cartItem = GetDbSet().FilterByActive().FilterCartItemsByProductID(productID).FilterByCartTypeName(typeName, false).FilterByCartSessionID(cartSessionID).FirstOrDefault();
			return Deactivate(cartItem);
		}

		/// <summary>
		/// Checks if the product is purchasable by the current account.
		/// </summary>
		/// <param name="currentAccountTypeName">Name of the current account type.</param>
		/// <param name="productID">The product identifier.</param>
		/// <returns><c>true</c> if the product is purchasable by the current account, <c>false</c> otherwise.</returns>
		/// <param name="restrictionKeys"></param>
		public bool CheckIfProductIsPurchasableByCurrentAccount(string currentAccountTypeName, int productID, IReadOnlyDictionary<string, string> restrictionKeys)
		{
			Contract.Requires<ArgumentOutOfRangeException>(productID > 0 && productID != int.MaxValue, "productID is required and must be a positive integer");

			if (string.IsNullOrWhiteSpace(currentAccountTypeName) || !restrictionKeys.Any() || restrictionKeys.Values.All(v => v != currentAccountTypeName))
			{
				return true;
			}

			var product = EntityContext.Products.FilterByID(productID).FirstOrDefault();
			if (product == null)
			{
				return false;
			}

			return restrictionKeys.All(key => !product.Attributes.Any(pa => pa.Active && pa.AttributeValue.Active && pa.AttributeValue.Attribute.Active && pa.AttributeValue.Attribute.Name == key.Key && pa.AttributeValue.Value.ToLower() != "true"));
		}

		/// <summary>
		/// Checks if product [new quantity] meets the minimum and maximum purchase quantities.
		/// If not, it modifies the quantity accordingly.
		/// </summary>
		/// <param name="quantity">The product quantity.</param>
		/// <param name="productID">The product identifier.</param>
		/// <returns>True = the quantity was modified so that it meets the minimum and maximum purchase quantities. False = the quantity already met them.</returns>
		public bool CheckIfProductQuantityMeetsMinimumAndMaximumPurchaseQuantities(ref decimal quantity, int productID)
		{
			var product = EntityContext.Products.FilterByID(productID).FirstOrDefault();

			var newQuantity = GetModifiedQuantity(product, quantity);

			var hasModifications = quantity != newQuantity;

			if (hasModifications)
			{
				quantity = newQuantity;
			}

			return hasModifications;
		}

		/// <summary>
		/// Gets the modified quantity.
		/// </summary>
		/// <param name="product">The product.</param>
		/// <param name="newQuantity">The new quantity.</param>
		/// <param name="currentQuantity">The current quantity.</param>
		/// <returns>decimal.</returns>
		static decimal GetModifiedQuantity(IProduct product, decimal newQuantity, decimal? currentQuantity = null)
		{
			var modifiedQuantity = newQuantity + (currentQuantity ?? 0);
			modifiedQuantity = product.MaximumPurchaseQuantity == null || product.MaximumPurchaseQuantity.Value <= 0 ? modifiedQuantity : Math.Min(product.MaximumPurchaseQuantity.Value, modifiedQuantity);
			modifiedQuantity = product.MinimumPurchaseQuantity == null || product.MinimumPurchaseQuantity.Value <= 0 ? modifiedQuantity : Math.Max(product.MinimumPurchaseQuantity.Value, modifiedQuantity);

			return Math.Max(modifiedQuantity, 0);
		}

		/// <summary>
		/// Adds a buffer SKU item, with this being basically Charity based in that you arenT buying an item, rather $40 of an item.
		/// </summary>
		/// <param name="cartGuid">The cart identifier.</param>
		/// <param name="bufferSkuSEOURL">The buffer sku seo url.</param>
		/// <param name="amountToFill">The amount to fill.</param>
		/// <param name="accountPriceKey">The account price point key.</param>
		/// <param name="currentUserID">The current user identifier.</param>
		/// <returns>True if successful; false otherwise</returns>
		public bool AddBufferSkuCartItem(Guid? cartGuid, string bufferSkuSEOURL, string amountToFill, string accountPriceKey, int? currentUserID)
		{
			if (!decimal.TryParse(amountToFill.Replace("$", ""), out var amount))
			{
				return false;
			}

			var product = GetProductBySEOURL(bufferSkuSEOURL, accountPriceKey, 1);
			if (product?.ID == null)
			{
				return false;
			}

			if (!(product.PriceSale > 0))
			{
				return false;
			}

			var quantity = (int)Math.Ceiling(amount / (product.PriceSale ?? 0));
			var salesItemModel = new SalesItemBaseModel { Active = true, ProductID = product.ID.Value, Quantity = quantity };

			return Create(salesItemModel, cartGuid, "Cart", false, currentUserID) != null;
		}

		/// <summary>
		/// Gets the as entity by seo URL.
		/// </summary>
		/// <param name="seoUrl">The seo URL.</param>
		/// <returns>MileTro.DataModel.Product.</returns>
		private IProduct GetAsEntityBySEOURL(string seoUrl)
		{
			var entity = EntityContext.Products
				.FilterByActive()
				.FilterProductsBySEOURL(seoUrl, true)
				.FirstOrDefault();

			return entity;
		}

		/// <summary>
		/// Gets the product by seo url.
		/// </summary>
		/// <param name="seourl">The seourl.</param>
		/// <param name="accountPriceKey">The account price point key.</param>
		/// <param name="quantity">The quantity.</param>
		/// <returns>IProductModel.</returns>
		/// <exception cref="System.ArgumentNullException">url is required</exception>
		private IProductModel GetProductBySEOURL(string seourl, string accountPriceKey, int quantity)
		{
			Contract.Requires<ArgumentNullException>(!string.IsNullOrWhiteSpace(seourl), "SEO Url is required");

			var entity = GetAsEntityBySEOURL(seourl);
			var model = entity == null ? null : MapProduct(entity, new List<int>(), accountPriceKey, quantity);

			return model;
		}

		private IProductModel MapProduct(IProduct productEntity, List<int> variantIDs, string accountPriceKey, int quantity)
		{
			var product = productEntity.Type?.Name == "Kit"
				? BaseModelMapper.MapWithKitQuantitySumOld.Invoke(productEntity)
				: BaseModelMapper.MapWithVariantSumOld.Invoke(new ProductAndVariantIDs { Product = productEntity, VariantIDs = variantIDs });

			product = AddUnitAndSalePriceToProductModel(product, quantity, accountPriceKey);

			return product;
		}

		private IProductModel AddUnitAndSalePriceToProductModel(IProductModel product, int quantity, string accountPriceKey)
		{
			Contract.Requires<ArgumentNullException>(product != null, "Product is required");

			var priceBase = PriceFactory.CalculatePrice(product, false, quantity, accountPriceKey ?? PriceFactory.Settings.DefaultPricePointKey);
			var priceSale = PriceFactory.CalculatePrice(product, true, quantity, accountPriceKey ?? PriceFactory.Settings.DefaultPricePointKey);

			if (priceBase != -1m)
			{
				product.PriceBase = priceBase;
			}

			if (priceSale != -1m)
			{
				product.PriceSale = priceSale;
			}

			// just blank out these pricing properties so it displays a lightweight model to the end user
			product.ProductPricePoints = null;
			product.VariationsSum = null;

			return product;
		}

		#region Field Mappings
		///	<inheritdoc />
		public override Func<CartItem, ISalesItemBaseModel> MapFromConcreteFull => BaseModelMapper.MapCartItemModelFromEntityFull;

		///	<inheritdoc />
		public override Func<CartItem, ISalesItemBaseModel> MapFromConcreteLite => BaseModelMapper.MapCartItemModelFromEntityLite;

		///	<inheritdoc />
		public override Func<CartItem, ISalesItemBaseModel> MapFromConcreteList => BaseModelMapper.MapCartItemModelFromEntityList;
		#endregion

	}
}
