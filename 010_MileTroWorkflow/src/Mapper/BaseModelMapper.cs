using System;
using System.Collections.Generic;
using System.Linq;
using MileTro.DataModel;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Factories;
using MileTro.Interfaces.Models;
using MileTro.Models;

namespace MileTro.Mapper
{
	/// <summary>
	/// Maps entities to API models and back. The regular Map&lt;Entity&gt;ModelFromEntity{Full,Lite,List}
	/// members and the Create/Update entity members are generated into BaseModelMapper.Generated.cs:
	/// Full maps an entity with its related models (each mapped Lite), Lite maps the related keys and
	/// names only (plus [ForceMapLite] relations), and List drops the [DontMapListing] columns.
	/// This half holds the older names the workflows still call and the priced cart maps.
	/// </summary>
	public static partial class BaseModelMapper
	{
		#region Older delegates

		/// <summary>A sales order in full, its contacts with their addresses.</summary>
		public static readonly Func<SalesOrder, ISalesOrderModel> MapSalesOrderOld = e =>
		{
			var model = (SalesOrderModel)e.MapSalesOrderModelFromEntityFull();
			if (model == null) return null;
			model.BillingContact = MapContactWithAddresses(e.BillingContact);
			model.ShippingContact = MapContactWithAddresses(e.ShippingContact);
			return model;
		};

		public static readonly Func<SalesOrder, ISalesOrderModel> MapLiteSalesOrderOld = MapSalesOrderModelFromEntityLite;

		public static readonly Func<Wallet, IWalletModel> MapWalletOld = MapWalletModelFromEntityLite;

		/// <summary>Builds a new Wallet entity; only the last four digits of the card number are kept.</summary>
		public static readonly Func<IWalletModel, Wallet> MapToEntityWalletOld = m =>
		{
			var wallet = m.CreateWalletEntity();
			var number = wallet?.CreditCardNumber;
			if (number != null && number.Length > 4) wallet.CreditCardNumber = new string('*', number.Length - 4) + number.Substring(number.Length - 4);
			return wallet;
		};

		/// <summary>The package of a product, named after the product.</summary>
		public static readonly Func<Product, IPackageModel> MapPackageFromProductOld = p =>
		{
			var package = (PackageModel)p.Package.MapPackageModelFromEntityLite();
			if (package != null)
			{
				package.ItemCode = p.CustomKey;
				package.ItemName = p.Name;
			}
			return package;
		};

		/// <summary>A product with its price points, its stock summed over its active inventory sections.</summary>
		public static readonly Func<IProduct, IProductModel> MapWithKitQuantitySumOld = p =>
		{
			var model = MapPricedProduct((Product)p);
			var sections = model == null ? null : ((Product)p).ProductInventoryLocationSections?.Where(s => s.Active).ToList();
			if (sections != null && sections.Any())
			{
				model.StockQuantity = sections.Sum(s => s.Quantity);
				model.StockQuantityBroken = sections.Sum(s => s.QuantityBroken);
			}
			return model;
		};

		/// <summary>A product with its price points and the chosen active variants, whose base prices make VariationsSum.</summary>
		public static readonly Func<ProductAndVariantIDs, IProductModel> MapWithVariantSumOld = pv =>
		{
			var product = (Product)pv.Product;
			var model = MapPricedProduct(product);
			if (model == null) return null;
			var variants = (product.Children ?? new List<Product>()).Where(c => c.Active && pv.VariantIDs != null && pv.VariantIDs.Contains(c.ID)).ToList();
			model.Variations = variants.Select(v => (ProductModel)v.MapProductModelFromEntityLite()).ToList();
			model.VariationsSum = variants.Sum(v => v.PriceBase ?? decimal.Zero);
			return model;
		};

		private static ProductModel MapPricedProduct(Product product)
		{
			var model = (ProductModel)product.MapProductModelFromEntityLite();
			if (model != null) model.ProductPricePoints = product.ProductPricePoints?.Where(x => x.Active).Select(ProductPricePointMapper.MapLite).ToList();
			return model;
		}

		public static IShipmentModel MapShipmentOld(this Shipment entity) => entity.MapShipmentModelFromEntityFull();

		#endregion

		#region Older names of the regular maps

		public static IDeviceModel CreateDeviceModelFromEntityFull(this Device entity) => entity.MapDeviceModelFromEntityFull();

		public static IGroupModel CreateGroupModelFromEntityFull(this Group entity) => entity.MapGroupModelFromEntityFull();

		public static IGroupModel CreateGroupModelFromEntityLite(this Group entity) => entity.MapGroupModelFromEntityLite();

		public static IUserModel CreateUserModelFromEntityFull(this User entity) => entity.MapUserModelFromEntityFull();

		public static IUserModel CreateUserModelFromEntity(this User entity) => entity.MapUserModelFromEntityLite();

		public static IManufacturerProductModel CreateManufacturerProductModelFromEntityLite(this ManufacturerProduct entity) => entity.MapManufacturerProductModelFromEntityLite();

		public static IManufacturerProductModel CreateManufacturerProductModelFromEntityList(this ManufacturerProduct entity) => entity.MapManufacturerProductModelFromEntityList();

		public static IPatientCaseModel CreatePatientCaseModelFromEntityLite(this PatientCase entity) => entity.MapPatientCaseModelFromEntityLite();

		public static ISalesInvoiceModel CreateSalesInvoiceModelFromEntityLite(this SalesInvoice entity) => entity.MapSalesInvoiceModelFromEntityLite();

		public static ISalesQuoteModel CreateSalesQuoteModelFromEntityLite(this SalesQuote entity) => entity.MapSalesQuoteModelFromEntityLite();

		public static IAddressModel CreateAddressModelFromEntityFull(this Address entity) => entity.MapAddressModelFromEntityFull();

		public static IShipOptionModel CreateShipOptionModelFromEntityFull(this ShipOption entity) => entity.MapShipOptionModelFromEntityFull();

		#endregion

		#region Recently used addresses

		public static IRecentlyUsedAddressModel MapRecentlyUsedAddressesFromSalesOrder(SalesOrder entity) => entity == null ? null : new RecentlyUsedAddressModel
		{
			BillingContact = MapContactWithAddresses(entity.BillingContact),
			ShippingContact = MapContactWithAddresses(entity.ShippingContact),
		};

		/// <summary>A user with no orders yet offers the user's own contact as both addresses.</summary>
		public static IRecentlyUsedAddressModel MapRecentlyUsedAddressesFromUser(User entity) => entity == null ? null : new RecentlyUsedAddressModel
		{
			BillingContact = MapContactWithAddresses(entity.Contact),
			ShippingContact = MapContactWithAddresses(entity.Contact),
		};

		private static ContactModel MapContactWithAddresses(Contact entity)
		{
			var contact = (ContactModel)entity.MapContactModelFromEntityLite();
			if (contact == null) return null;
			contact.Address = (AddressModel)entity.Address.MapAddressModelFromEntityLite();
			contact.ShippingAddress = (AddressModel)entity.ShippingAddress.MapAddressModelFromEntityLite();
			return contact;
		}

		#endregion

		#region Priced cart

		/// <summary>
		/// Maps a cart in full with its active items priced through the price factory, and totals
		/// summed from them: SubTotal is the items' extended prices, Discounts the active applied
		/// discounts of the cart and its items; fees, handling, shipping and tax start from the stored
		/// subtotals (the cart workflow recalculates tax, handling and shipping afterwards).
		/// </summary>
		public static ICartModel Map(this ICart cart, IPriceFactory priceFactory, string accountPricePointKey)
		{
			var entity = (Cart)cart;
			var model = (CartModel)entity?.MapCartModelFromEntityFull();
			if (model == null) return null;
			var items = (entity.SalesItems ?? new List<CartItem>()).Where(i => i.Active).ToList();
			model.SalesItems = items.Select(i => (SalesItemBaseModel)i.MapCartItemToSalesItemBaseModel(priceFactory, accountPricePointKey)).ToList();
			var totals = new CartTotals
			{
				SubTotal = model.SalesItems.Sum(i => i.ExtendedPrice),
				Discounts = (entity.Discounts?.Where(d => d.Active).Sum(d => d.DiscountTotal) ?? 0m) + items.Sum(i => i.Discounts?.Where(d => d.Active).Sum(d => d.DiscountTotal) ?? 0m),
				Fees = entity.SubtotalFees,
				Handling = entity.SubtotalHandling,
				Shipping = entity.SubtotalShipping,
				Tax = entity.SubtotalTaxes,
			};
			totals.Total = totals.SubTotal - totals.Discounts + totals.Fees + totals.Handling + totals.Shipping + totals.Tax;
			model.Totals = totals;
			return model;
		}

		/// <summary>
		/// Maps a cart item in full, priced for its quantity: UnitCorePrice is the base price and
		/// UnitSoldPrice the sale price (the base price when there is no sale price), both including
		/// the chosen variants; ExtendedPrice is UnitSoldPrice times Quantity.
		/// </summary>
		public static ISalesItemBaseModel MapCartItemToSalesItemBaseModel(this ICartItem cartItem, IPriceFactory priceFactory, string accountPricePointKey)
		{
			var entity = (CartItem)cartItem;
			var model = (SalesItemBaseModel)entity?.MapCartItemModelFromEntityFull();
			if (model == null) return null;
			var variantIDs = entity.Variations?.Where(v => v.Active).Select(v => v.ProductID).ToList() ?? new List<int>();
			model.VariantIDs = variantIDs;
			if (priceFactory != null && entity.Product != null)
			{
				var product = MapWithVariantSumOld(new ProductAndVariantIDs { Product = entity.Product, VariantIDs = variantIDs });
				var pricePointKey = accountPricePointKey ?? priceFactory.Settings?.DefaultPricePointKey;
				var core = priceFactory.CalculatePrice(product, false, model.Quantity, pricePointKey);
				var sale = priceFactory.CalculatePrice(product, true, model.Quantity, pricePointKey);
				if (core >= 0m) model.UnitCorePrice = core;
				model.UnitSoldPrice = sale >= 0m ? sale : model.UnitCorePrice;
			}
			model.ExtendedPrice = (model.UnitSoldPrice ?? model.UnitCorePrice) * model.Quantity;
			return model;
		}

		/// <summary>A ship option as a one-off line item (for the tax providers), priced at its rate.</summary>
		public static ISalesItemBaseModel ToCartItemModel(this IShipOptionModel shipOption) => shipOption == null ? null : new SalesItemBaseModel
		{
			ID = shipOption.ID,
			CustomKey = shipOption.CustomKey,
			Name = shipOption.Name,
			Description = shipOption.Description,
			Active = true,
			Sku = shipOption.CustomKey,
			Quantity = 1m,
			UnitCorePrice = shipOption.Rate ?? 0m,
			UnitSoldPrice = shipOption.Rate ?? 0m,
			ExtendedPrice = shipOption.Rate ?? 0m,
		};

		#endregion
	}
}
