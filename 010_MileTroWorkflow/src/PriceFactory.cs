/*
 * Works out a product's selling price for three kinds of product model, each handled by its own
 * overload pair of CalculatePrice and CalculateTieredPrice. CalculatePrice reads
 * Settings.UseTieredPricingMode to pick a path. With it off, the price is the base or sale price
 * plus the variations sum. With it on, CalculateTieredPrice narrows the product's price points
 * with DeterminePossibleProductPricePointModels, takes the first one, gets a per-unit price from
 * CalculatedPreRoundingPrice, then scales and rounds it in CalculateRoundedPrice. Every step reads
 * the one settings object held in vm, and -1 marks a product for which no price could be found.
 */
namespace MileTro.Workflow
{
	using System;
	using System.Collections.Generic;
	using System.Diagnostics;
	using System.Diagnostics.Contracts;
	using System.Linq;
	using Interfaces.Factories;
	using Interfaces.Models;
	using MoreLinq;

	/// <summary>
	/// Price Factory
	/// </summary>
	public class PriceFactory : IPriceFactory
	{

		#region Constructors

		/// <summary>
		/// Set once by a constructor and never reassigned; all pricing reads it through Settings
		/// for the default price point key, default markup rate and pricing mode.
		/// </summary>
		[DebuggerBrowsable( DebuggerBrowsableState.Never )] private readonly IPriceFactorySettings vm;

		/// <summary>Initializes a new instance of the <see cref="PriceFactory"/> class.</summary>
		public PriceFactory()
		{
			// Resolves the settings from the StructureMap container, so the container must already
			// be configured when this constructor runs.
			vm = RegistryLoader.ContainerInstance.GetInstance<IPriceFactorySettings>();
		}

		/// <summary>Initializes a new instance of the <see cref="PriceFactory"/> class.</summary>
		/// <param name="settings">The settings.</param>
		public PriceFactory( IPriceFactorySettings settings )
		{
			// The given settings object is kept as is, letting callers supply their own.
			vm = settings;
		}

		/// <summary>
		/// Gets the settings.
		/// </summary>
		/// <value>
		/// The settings.
		/// </value>
		public IPriceFactorySettings Settings
		{
			get
			{
				Contract.Ensures( Contract.Result<IPriceFactorySettings>() != null );
				return vm;
			}
		}

		#endregion

		#region Methods

		/// <summary>
		/// Determines the possible product price point models.
		/// </summary>
		/// <param name="points">The points.</param>
		/// <param name="quantity">The quantity.</param>
		/// <param name="pricePointKey">The price point key.</param>
		/// <returns></returns>
		/// <exception cref="System.ArgumentNullException">points</exception>
		public virtual List<IProductPricePointModel> DeterminePossibleProductPricePointModels( List<IProductPricePointModel> points, decimal quantity, string pricePointKey )
		{
			// Narrows the points in four stages, each tried only if the one before matched
			// nothing: range plus requested key, exact min and max with the default key, the
			// default key alone, then every point. Example: with tiers 1–9 and 10–99 under key
			// "A", quantity 12 with key "A" returns only the 10–99 tier. A quantity of 0.5 is
			// first raised to 1.
			Contract.Requires<ArgumentNullException>( points != null );
			Contract.Ensures( Contract.Result<List<IProductPricePointModel>>() != null );

			// If negative qty is sent in then used default qty 1
			if ( quantity < 1m ) quantity = 1m;

			// Find points that have matching range and key requested
			var pricePoints = points.Where( ppp => ppp.MinQuantity <= quantity && ppp.MaxQuantity >= quantity && ppp.PricePointKey == pricePointKey ).ToList();
			// No point models found so try again using exact min and max settings with the default price point key
			if ( !pricePoints.Any() ) pricePoints = points.Where( ppp => ppp.MinQuantity == quantity && ppp.MaxQuantity == quantity && ppp.PricePointKey == Settings.DefaultPricePointKey ).ToList();
			// No point models found so try again using just the default price point key
			if ( !pricePoints.Any() ) pricePoints = points.Where( ppp => ppp.PricePointKey == Settings.DefaultPricePointKey ).ToList();
			// No point models found so use all points
			if ( !pricePoints.Any() ) pricePoints = points.ToList();
			// Input order is kept, and the result is empty only when points is empty; callers take
			// First(), so the order of the list decides between overlapping tiers.
			return pricePoints;
		}

		/// <summary>
		/// Calculates the pre rounding price.
		/// </summary>
		/// <param name="productPricePoint">The product price point.</param>
		/// <param name="priceBase">The price base.</param>
		/// <param name="variationsSum">The variations sum.</param>
		/// <returns></returns>
		[ContractVerification( false )]
		public virtual decimal CalculatedPreRoundingPrice( IProductPricePointModel productPricePoint, decimal? priceBase, decimal variationsSum )
		{
			Contract.Requires<ArgumentNullException>( productPricePoint != null );
			// A fixed Price on the point overrides the base price and any discount, and only the
			// variations are added. Example: Price 20 plus variations 3 gives 23 per unit.
			if ( productPricePoint.Price.HasValue ) return productPricePoint.Price.Value + variationsSum;
			// With no fixed price and no base price, -1 is returned as the no-price marker.
			if ( !priceBase.HasValue ) return -1;
			// If product discount is set to 100% then use 0 so the rate below stays valid
			decimal discount = productPricePoint.PercentDiscount != null
				? productPricePoint.PercentDiscount == 1
					? 0
					: Convert.ToDecimal( productPricePoint.PercentDiscount )
				: Settings.DefaultMarkupRate;
			// Dividing by (1 - rate) treats the rate as a margin on cost. Example: base 8 plus
			// variations 2 at a rate of 0.2 gives 10 / 0.8 = 12.5, and a discount of exactly 1
			// becomes 0, giving 10. The 0.01 floor caps other rates at a 100x multiplier, so 0.995
			// gives 10 / 0.01 = 1000. A negative rate such as -0.25 gives 10 / 1.25 = 8. A null
			// PercentDiscount uses Settings.DefaultMarkupRate.
			return ( priceBase.Value + variationsSum ) / Math.Max( 0.01m, 1m - discount );
		}

		/// <summary>
		/// Calculates the Rounded price.
		/// </summary>
		/// <param name="preRoundingPrice">The pre rounding price.</param>
		/// <param name="priceRounding">The price rounding.</param>
		/// <param name="countPerPackage">The count per package.</param>
		/// <returns></returns>
		public virtual decimal CalculateRoundedPrice( decimal preRoundingPrice, IPriceRoundingModel priceRounding, decimal countPerPackage )
		{
			// A RoundHow value other than 0, 1 or 2 matches no case, so the price is returned
			// unchanged and is not multiplied by countPerPackage.
			decimal returnPrice = preRoundingPrice;
			// A null rounding model defaults to rounding up to cents; the amount of 2 matters only
			// in mode 2.
			int roundHow = priceRounding != null ? priceRounding.RoundHow : 1;
			int roundingAmount = priceRounding != null ? priceRounding.RoundingAmount : 2;
			switch ( roundHow )
			{
				case 0:	//No Rounding
					// Scales the price to the package count with no rounding.
					returnPrice = preRoundingPrice * countPerPackage;
					break;
				case 1:	//Cents
					// Math.Ceiling always rounds up to the next cent. Example: 3.3333 × 1 gives
					// 333.33, then 334, then 3.34.
					returnPrice = Math.Ceiling(preRoundingPrice * countPerPackage * 100) / 100;
					break;
				case 2:	//Base
					// Rounds to the nearest multiple of RoundingAmount. Math.Round on decimal
					// rounds a midpoint to the even number, so 12.5 with amount 5 gives 2.5, then
					// 2, then 10, while 13 gives 2.6, then 3, then 15. A RoundingAmount of 0
					// throws DivideByZeroException.
					returnPrice = Math.Round( preRoundingPrice * countPerPackage / roundingAmount ) * roundingAmount;
					break;
			}
			return returnPrice;
		}

		/// <summary>
		/// Calculates the tired price.
		/// </summary>
		/// <param name="product">The product.</param>
		/// <param name="quantity">The quantity.</param>
		/// <param name="pricePointKey">The price point key.</param>
		/// <returns></returns>
		/// <exception cref="System.ArgumentNullException">product;Product is required</exception>
		public virtual decimal CalculateTieredPrice( IProductModel product, decimal quantity, string pricePointKey )
		{
			Contract.Requires<ArgumentNullException>( product != null, "Product is required" );
			Contract.Ensures( Contract.Result<decimal>() >= -1, "Return value is Out of Range" );

			// A product with no price points gets -1. ProductPricePoints must not be null, or
			// Any() throws.
			if ( !product.ProductPricePoints.Any() ) return -1;

			// The multiplier is at least 1, so null, 0 or 0.5 all become 1. With 6, the price is
			// for a package: 2.50 × 6 = 15.00 before rounding.
			decimal countPerPackage = Math.Max( 1m, product.KitBaseQuantityPriceMultiplier ?? 1m );
			var productPricePoints = DeterminePossibleProductPricePointModels( product.ProductPricePoints, quantity, pricePointKey );
			// No point models found
			if ( !productPricePoints.Any() ) return -1;

			// Only the first candidate is priced, even when several tiers match.
			var productPricePoint = productPricePoints.First();
			// A null VariationsSum counts as 0.
			decimal preRoundingPrice = CalculatedPreRoundingPrice( productPricePoint, product.PriceBase, product.VariationsSum ?? 0m );
			if ( preRoundingPrice == -1 ) return -1;
			decimal roundedPrice = CalculateRoundedPrice( preRoundingPrice, productPricePoint.PriceRounding, countPerPackage );
			return roundedPrice;
		}

		/// <summary>
		/// Calculates the tired price.
		/// </summary>
		/// <param name="product">The product.</param>
		/// <param name="quantity">The quantity.</param>
		/// <param name="pricePointKey">The price point key.</param>
		/// <returns></returns>
		/// <exception cref="System.ArgumentNullException">product;Product is required</exception>
		public virtual decimal CalculateTieredPrice( IProductCatalogItem product, decimal quantity, string pricePointKey )
		{
			Contract.Requires<ArgumentNullException>( product != null, "Product is required" );
			Contract.Ensures( Contract.Result<decimal>() >= -1, "Return value is Out of Range" );

			if ( !product.ProductPricePoints.Any() ) return -1;

			decimal countPerPackage = Math.Max( 1m, product.KitBaseQuantityPriceMultiplier ?? 1m );
			var productPricePoints = DeterminePossibleProductPricePointModels( product.ProductPricePoints, quantity, pricePointKey );
			// No point models found
			if ( !productPricePoints.Any() ) return -1;

			var productPricePoint = productPricePoints.First();
			// Same steps as the IProductModel overload, but the catalog item's unitPrice is the
			// base price handed to CalculatedPreRoundingPrice.
			decimal preRoundingPrice = CalculatedPreRoundingPrice( productPricePoint, product.unitPrice, product.VariationsSum ?? 0m );
			if ( preRoundingPrice == -1 ) return -1;
			decimal roundedPrice = CalculateRoundedPrice( preRoundingPrice, productPricePoint.PriceRounding, countPerPackage );
			return roundedPrice;
		}

		/// <summary>
		/// Calculates the tired price.
		/// </summary>
		/// <param name="product">The product.</param>
		/// <param name="quantity">The quantity.</param>
		/// <param name="pricePointKey">The price point key.</param>
		/// <returns></returns>
		/// <exception cref="System.ArgumentNullException">product;Product is required</exception>
		public virtual decimal CalculateTieredPrice( IProductSimplifiedModel product, decimal quantity, string pricePointKey )
		{
			Contract.Requires<ArgumentNullException>( product != null, "Product is required" );
			Contract.Ensures( Contract.Result<decimal>() >= -1, "Return value is Out of Range" );

			if ( !product.ProductPricePoints.Any() ) return -1;

			decimal countPerPackage = Math.Max( 1m, product.KitBaseQuantityPriceMultiplier ?? 1m );
			var productPricePoints = DeterminePossibleProductPricePointModels( product.ProductPricePoints, quantity, pricePointKey );
			// No point models found
			if ( !productPricePoints.Any() ) return -1;

			var productPricePoint = productPricePoints.First();
			// Same steps again for the simplified model, using its PriceBase and VariationsSum.
			decimal preRoundingPrice = CalculatedPreRoundingPrice( productPricePoint, product.PriceBase, product.VariationsSum ?? 0m );
			if ( preRoundingPrice == -1 ) return -1;
			decimal roundedPrice = CalculateRoundedPrice( preRoundingPrice, productPricePoint.PriceRounding, countPerPackage );
			return roundedPrice;
		}

		/// <summary>
		/// Converts the price to an approved Price factored considering markup and countper.
		/// </summary>
		/// <param name="product">the cost value to be factored</param>
		/// <param name="useSalePrice">if sale price should be used.</param>
		/// <param name="quantity">The quantity.</param>
		/// <param name="pricePoint">The price point.</param>
		/// <returns></returns>
		/// <exception cref="System.ArgumentNullException">product;Product is required</exception>
		public virtual decimal CalculatePrice( IProductModel product, bool useSalePrice = false, decimal quantity = 1, string pricePoint = null )
		{
			Contract.Requires<ArgumentNullException>( product != null, "Product is required" );
			Contract.Ensures( Contract.Result<decimal>() >= -1, "Return value is Out of Range" );

			decimal price;
			// In tiered mode, useSalePrice is ignored and a null pricePoint becomes the default
			// key. In the other mode, quantity and pricePoint are ignored, and there is no
			// rounding or package scaling.
			if ( Settings.UseTieredPricingMode )
			{
				// Use pricing engine
				price = CalculateTieredPrice( product, quantity, pricePoint ?? Settings.DefaultPricePointKey );
			}
			else
			{
				// Use old method
				decimal priceBase = ( useSalePrice && product.PriceSale > 0 ) ? product.PriceSale ?? product.PriceBase ?? 0 : product.PriceBase ?? 0;
				// The sale price is used only when it is asked for and is above 0; otherwise
				// PriceBase is used, and a missing base counts as 0, so this path gives 0 where
				// the tiered path gives -1. Example: base 10, sale 8, variations 1 with
				// useSalePrice gives 9.
				price = priceBase + ( product.VariationsSum ?? 0 );
			}
			return price;
		}

		/// <summary>
		/// Converts the price to an approved Price factored considering markup and countper.
		/// </summary>
		/// <param name="product">the cost value to be factored</param>
		/// <param name="useSalePrice">if sale price should be used.</param>
		/// <param name="quantity">The quantity.</param>
		/// <param name="pricePoint">The price point.</param>
		/// <returns></returns>
		/// <exception cref="System.ArgumentNullException">product;Product is required</exception>
		public virtual decimal CalculatePrice( IProductCatalogItem product, bool useSalePrice = false, decimal quantity = 1, string pricePoint = null )
		{
			Contract.Requires<ArgumentNullException>( product != null, "Product is required" );
			Contract.Ensures( Contract.Result<decimal>() >= -1, "Return value is Out of Range" );

			decimal price;
			// Chooses between the tiered engine and the plain catalog price, as in the
			// IProductModel overload.
			if ( Settings.UseTieredPricingMode )
			{
				// Use pricing engine
				price = CalculateTieredPrice( product, quantity, pricePoint ?? Settings.DefaultPricePointKey );
			}
			else
			{
				// Use old method
				decimal priceBase = ( useSalePrice && product.salePrice > 0 )
					? product.salePrice ?? product.unitPrice : product.unitPrice;
				// A salePrice that is 0 or less, or null, falls back to unitPrice before the
				// variations sum is added.
				price = priceBase + ( product.VariationsSum ?? 0 );
			}
			return price;
		}

		/// <summary>
		/// Converts the price to an approved Price factored considering markup and countper.
		/// </summary>
		/// <param name="product">the cost value to be factored</param>
		/// <param name="useSalePrice">if sale price should be used.</param>
		/// <param name="quantity">The quantity.</param>
		/// <param name="pricePoint">The price point.</param>
		/// <returns></returns>
		/// <exception cref="System.ArgumentNullException">product;Product is required</exception>
		public virtual decimal CalculatePrice( IProductSimplifiedModel product, bool useSalePrice = false, decimal quantity = 1, string pricePoint = null )
		{
			Contract.Requires<ArgumentNullException>( product != null, "Product is required" );
			Contract.Ensures( Contract.Result<decimal>() >= -1, "Return value is Out of Range" );

			decimal price;
			// Chooses between the tiered engine and the plain base or sale price, as in the other
			// overloads.
			if ( Settings.UseTieredPricingMode )
			{
				// Use pricing engine
				price = CalculateTieredPrice( product, quantity, pricePoint ?? Settings.DefaultPricePointKey );
			}
			else
			{
				// Use old method
				decimal priceBase = ( useSalePrice && product.PriceSale > 0 ) ? product.PriceSale ?? product.PriceBase ?? 0 : product.PriceBase ?? 0;
				// Same fallbacks as the IProductModel path: PriceSale only when requested and
				// positive, otherwise PriceBase or 0, plus VariationsSum or 0.
				price = priceBase + ( product.VariationsSum ?? 0 );
			}
			return price;
		}
		#endregion

	}
}
