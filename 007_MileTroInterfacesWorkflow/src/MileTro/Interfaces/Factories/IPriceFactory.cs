/*
 * Declares the pricing contract: it selects candidate price points for a quantity and key,
 * computes a pre-rounding price, rounds it, and computes tiered or plain prices. The tiered and
 * plain calculations each have three overloads, for full product models, catalog items and
 * simplified product models.
 */
using MileTro.Interfaces.Models;
using System.Collections.Generic;

namespace MileTro.Interfaces.Factories
{
	public interface IPriceFactory : IFactoryBase
	{
		IPriceFactorySettings Settings { get; }
		List<IProductPricePointModel> DeterminePossibleProductPricePointModels(List<IProductPricePointModel> points, decimal quantity, string pricePointKey);
		decimal CalculatedPreRoundingPrice(IProductPricePointModel productPricePoint, decimal? priceBase, decimal variationsSum);
		/// <summary>
		/// Rounding also takes the count per package, so the result can depend on package size as
		/// well as on the rounding model.
		/// </summary>
		decimal CalculateRoundedPrice(decimal preRoundingPrice, IPriceRoundingModel priceRounding, decimal countPerPackage);
		decimal CalculateTieredPrice(IProductModel product, decimal quantity, string pricePointKey);
		decimal CalculateTieredPrice(IProductCatalogItem product, decimal quantity, string pricePointKey);
		decimal CalculateTieredPrice(IProductSimplifiedModel product, decimal quantity, string pricePointKey);
		/// <summary>
		/// The defaults give an ordinary price for one unit: no sale price, quantity 1 and a null
		/// price point.
		/// </summary>
		decimal CalculatePrice(IProductModel product, bool useSalePrice = false, decimal quantity = 1, string pricePoint = null);
		decimal CalculatePrice(IProductCatalogItem product, bool useSalePrice = false, decimal quantity = 1, string pricePoint = null);
		decimal CalculatePrice(IProductSimplifiedModel product, bool useSalePrice = false, decimal quantity = 1, string pricePoint = null);
	}
}
