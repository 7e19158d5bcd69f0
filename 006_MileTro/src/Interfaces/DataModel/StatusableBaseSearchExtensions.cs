/*
 * Supplies ordering key selectors and a display-name filter for IStatusableBase queries. Ordering
 * by display name falls back to Name when DisplayName is null, and the filter returns the query
 * unchanged for blank input.
 */
using System;
using System.Diagnostics.Contracts;
using System.Linq;
using System.Linq.Expressions;

namespace MileTro.Interfaces.DataModel
{
	public static class StatusableBaseSearchExtensions
	{

		public static Expression<Func<TEntity, Int32?>> OrderStatusablesByDefault<TEntity>() where TEntity : class, IStatusableBase, new()
		{
			// x => x.SortOrder
			return x => x.SortOrder;
		}

		public static Expression<Func<TEntity, String>> OrderStatusablesByDisplayName<TEntity>() where TEntity : class, IStatusableBase, new()
		{
			// x => x.DisplayName ?? x.Name
			return x => x.DisplayName ?? x.Name;
		}

		public static Expression<Func<TEntity, Int32?>> OrderStatusablesBySortOrder<TEntity>() where TEntity : class, IStatusableBase, new()
		{
			// x => x.SortOrder
			return x => x.SortOrder;
		}

		public static IQueryable<TEntity> FilterStatusablesByDisplayName<TEntity>(this IQueryable<TEntity> query, String name, Boolean strict = false) where TEntity : class, IStatusableBase
		{
			Contract.Requires<ArgumentNullException>(query != null, "query != null");

			if (String.IsNullOrWhiteSpace(name)) return query;

			// Strict matching compares the trimmed DisplayName with the trimmed input. Unlike the
			// display-name ordering, it has no fallback to Name.
			if (strict)
			{
				// p => p.DisplayName.Trim().Equals(name.Trim())
				return query.Where(p => p.DisplayName.Trim().Equals(name.Trim()));
			}

			// The text is lowercased but not trimmed, so "Open " with a trailing space only
			// matches display names that contain that space.
			var search = name.ToLower();

			// p => p.DisplayName.ToLower().Contains(name.ToLower())
			return query.Where(p => p.DisplayName.ToLower().Contains(search));
		}
	}
}
