/*
 * Filters IVendorManufacturer queries down to rows whose ManufacturerID equals the given id.
 * Preconditions reject a null query and any id of zero or below.
 */
using System;
using System.Diagnostics.Contracts;
using System.Linq;

namespace MileTro.Interfaces.DataModel
{
	public static class VendorManufacturerSearchExtensions
	{
		#region Filtering

		public static IQueryable<TEntity> FilterVendorManufacturersByManufacturerID<TEntity>(this IQueryable<TEntity> query, Int32 id) where TEntity : class, IVendorManufacturer
		{
			Contract.Requires<ArgumentNullException>(query != null, "query != null");
			Contract.Requires<ArgumentOutOfRangeException>(id > 0, "id > 0");

			return query.Where(x => x.ManufacturerID == id);
		}

		#endregion Filtering
	}
}
