/*
 * Declares a discount validator that works on a cart and entities set through its properties.
 * While checking discounts it collects errors and lists of discount IDs keyed by DiscountType.
 */
using MileTro.Core.Enums;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using System.Collections.Generic;

namespace MileTro.Interfaces.Workflow
{
	public interface IDiscountRulesValidator
	{
		ICartModel Cart { get; set; }
		IMileTroEntities Entities { get; set; }
		List<IResponseError> ErrorList { get; set; }
		IDictionary<DiscountType, List<int>> BadDiscounts { get; set; }

		decimal GetDiscountImpact(IDiscountModel disc);

		IResponseStatus ValidateAddDiscount(IDiscountModel discount);

		Dictionary<DiscountType, List<IAppliedDiscountInfo>> ValidateCurrentDiscounts();

		IEnumerable<ISalesItemBaseModel> GetCartLineItems();

		decimal GetDiscountTotals();
	}
}
