/*
 * Narrows IVendorProduct queries by product id or by exact actual cost, and checks its arguments
 * through contract preconditions.
 */
using System;
using System.Diagnostics.Contracts;
using System.Linq;

namespace MileTro.Interfaces.DataModel
{
	public static class VendorProductExtensions
	{
		#region Filtering

		public static IQueryable<TEntity> FilterByProductID<TEntity>(this IQueryable<TEntity> query, int productId) where TEntity : class, IVendorProduct
		{
			Contract.Requires<ArgumentNullException>(query != null, "query != null");
			Contract.Requires<ArgumentOutOfRangeException>(productId > 0, "productId > 0");

			return query.Where(x => x.ProductID == productId);
		}

		/// <summary>
		/// This is an exact equality test on ActualCost. Because the precondition rejects a cost of
		/// zero or less, rows with zero cost cannot be selected through this filter.
		/// </summary>
		public static IQueryable<TEntity> FilterByActualCost<TEntity>(this IQueryable<TEntity> query, decimal actualCost) where TEntity : class, IVendorProduct
		{
			Contract.Requires<ArgumentNullException>(query != null, "query != null");
			Contract.Requires<ArgumentOutOfRangeException>(actualCost > decimal.Zero, "actualCost > decimal.Zero");

			return query.Where(x => x.ActualCost == actualCost);
		}

		#endregion Filtering
	}
}
