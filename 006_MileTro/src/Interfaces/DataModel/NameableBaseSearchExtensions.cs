/*
 * Supplies LINQ building blocks for INameableBase entities: a Name key selector for ordering, and
 * filters that narrow an IQueryable by name or description. Each filter returns the query
 * unchanged when the search text is null, empty or whitespace, so calls can be chained without
 * checking the input first.
 */
using System;
using System.Diagnostics.Contracts;
using System.Linq;
using System.Linq.Expressions;

namespace MileTro.Interfaces.DataModel
{
	public static class NameableBaseSearchExtensions
	{
		public static Expression<Func<TEntity, String>> OrderByName<TEntity>() where TEntity : class, INameableBase, new()
		{
			// x => x.Name
			return x => x.Name;
		}

		/// <summary>
		/// Strict mode keeps rows whose trimmed Name equals the trimmed input. Otherwise it matches
		/// case-insensitively on a substring, e.g. " Bolt " becomes "bolt" and matches "Hex BOLT".
		/// </summary>
		public static IQueryable<TEntity> FilterByName<TEntity>(this IQueryable<TEntity> query, String name, Boolean strict = false) where TEntity : class, INameableBase
		{
			Contract.Requires<ArgumentNullException>(query != null, "query != null");

			if (String.IsNullOrWhiteSpace(name)) return query;

			if (strict)
			{
				// p => p.Name.Trim().Equals(name.Trim())
				return query.Where(p => p.Name.Trim().Equals(name.Trim()));
			}

			var search = name.ToLower().Trim();

			// p => p.Name.ToLower().Contains(name.ToLower())
			return query.Where(p => p.Name.ToLower().Contains(search));
		}

		public static IQueryable<TEntity> FilterByDescription<TEntity>(this IQueryable<TEntity> query, String description) where TEntity : class, INameableBase
		{
			Contract.Requires<ArgumentNullException>(query != null, "query != null");

			if (String.IsNullOrWhiteSpace(description)) return query;

			// Unlike FilterByName, the text is not trimmed, so any surrounding spaces must also
			// occur in Description.
			var search = description.ToLower();

			// p => p.Description.ToLower().Contains(description.ToLower())
			return query.Where(p => p.Description.ToLower().Contains(search));
		}
	}
}
