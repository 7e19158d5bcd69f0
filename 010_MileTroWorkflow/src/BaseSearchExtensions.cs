/*
 * Query filters shared by every table: by ID, custom key, active flag, modified date and paging,
 * and by the type or status a row points at. A null or blank argument leaves the query unchanged.
 * The type and status filters read the search model's ID, key, name and display name and their
 * exclusions by member name, and name the row's Type/Status members the same way, so they serve any
 * entity and search model that have them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;

namespace MileTro.Searching
{
	public static class BaseSearchExtensions
	{
		public static Expression<Func<TEntity, int>> OrderByID<TEntity>() where TEntity : class, IBase
		{
			// x => x.ID
			return x => x.ID;
		}

		public static IQueryable<TEntity> FilterByActive<TEntity>(this IQueryable<TEntity> query) where TEntity : class, IBase
		{
			return query.Where(x => x.Active);
		}

		public static IQueryable<TEntity> FilterByID<TEntity>(this IQueryable<TEntity> query, int? id) where TEntity : class, IBase
		{
			if (!id.HasValue) return query;
			var value = id.Value;
			return query.Where(x => x.ID == value);
		}

		public static IQueryable<TEntity> FilterByCustomKey<TEntity>(this IQueryable<TEntity> query, string key, bool strict = false) where TEntity : class, IBase
		{
			if (string.IsNullOrWhiteSpace(key)) return query;
			var search = key.Trim();
			if (strict) return query.Where(x => x.CustomKey == search);
			search = search.ToLower();
			return query.Where(x => x.CustomKey.ToLower().Contains(search));
		}

		public static IQueryable<TEntity> FilterByModifiedSince<TEntity>(this IQueryable<TEntity> query, DateTime? since) where TEntity : class, IBase
		{
			if (!since.HasValue) return query;
			var value = since.Value;
			return query.Where(x => x.CreatedDate >= value || x.UpdatedDate >= value);
		}

		/// <summary>
		/// Counts the rows, then keeps the page of Paging.Size rows whose 1-based number is Paging.StartIndex.
		/// Without a size every row is kept, as one page. An unordered query is ordered by ID first.
		/// </summary>
		public static IQueryable<TEntity> FilterByPaging<TEntity>(this IQueryable<TEntity> query, IPaging paging, out int totalPages, out int totalCount) where TEntity : class
		{
			totalCount = query.Count();
			var size = paging?.Size ?? 0;
			if (size <= 0)
			{
				totalPages = 1;
				return query;
			}

			totalPages = Math.Max(1, (totalCount + size - 1) / size);
			var page = Math.Max(1, paging.StartIndex ?? 1);
			var ordered = query.Expression is MethodCallExpression call && (call.Method.Name.StartsWith("OrderBy", StringComparison.Ordinal) || call.Method.Name.StartsWith("ThenBy", StringComparison.Ordinal))
				? (IOrderedQueryable<TEntity>)query
				: typeof(IBase).IsAssignableFrom(typeof(TEntity)) ? query.OrderBy(Member<TEntity, int>("ID")) : query.OrderBy(x => 0);
			return ordered.Skip((page - 1) * size).Take(size);
		}

		public static IQueryable<TEntity> FilterByTypeID<TEntity>(this IQueryable<TEntity> query, int? typeID) where TEntity : class, IHaveATypeBase
		{
			if (!typeID.HasValue) return query;
			var value = typeID.Value;
			return query.Where(x => x.TypeID == value);
		}

		public static IQueryable<TEntity> FilterByNullableTypeID<TEntity>(this IQueryable<TEntity> query, int? typeID) where TEntity : class, IHaveANullableTypeBase
		{
			if (!typeID.HasValue) return query;
			return query.Where(x => x.TypeID == typeID);
		}

		public static IQueryable<TEntity> FilterByExcludedStatusID<TEntity>(this IQueryable<TEntity> query, int? statusID) where TEntity : class, IHaveAStatusBase
		{
			if (!statusID.HasValue) return query;
			var value = statusID.Value;
			return query.Where(x => x.StatusID != value);
		}

		public static IQueryable<TEntity> FilterByHaveATypeSearchModel<TEntity>(this IQueryable<TEntity> query, IBaseSearchModel search) where TEntity : class, IBase
		{
			return query.FilterByRelated("Type", search);
		}

		public static IQueryable<TEntity> FilterByHaveATypeSearchModel<TEntity, TType>(this IQueryable<TEntity> query, IBaseSearchModel search) where TEntity : class, IBase
		{
			return query.FilterByRelated("Type", search);
		}

		public static IQueryable<TEntity> FilterByNullableHaveATypeSearchModel<TEntity>(this IQueryable<TEntity> query, IBaseSearchModel search) where TEntity : class, IBase
		{
			return query.FilterByRelated("Type", search);
		}

		public static IQueryable<TEntity> FilterByNullableHaveATypeSearchModel<TEntity, TType>(this IQueryable<TEntity> query, IBaseSearchModel search) where TEntity : class, IBase
		{
			return query.FilterByRelated("Type", search);
		}

		public static IQueryable<TEntity> FilterByHaveAStatusSearchModel<TEntity>(this IQueryable<TEntity> query, IBaseSearchModel search) where TEntity : class, IBase
		{
			return query.FilterByRelated("Status", search);
		}

		public static IQueryable<TEntity> FilterByHaveAStatusSearchModel<TEntity, TStatus>(this IQueryable<TEntity> query, IBaseSearchModel search) where TEntity : class, IBase
		{
			return query.FilterByRelated("Status", search);
		}

		public static IQueryable<TEntity> FilterByNullableHaveAStatusSearchModel<TEntity>(this IQueryable<TEntity> query, IBaseSearchModel search) where TEntity : class, IBase
		{
			return query.FilterByRelated("Status", search);
		}

		public static IQueryable<TEntity> FilterByNullableHaveAStatusSearchModel<TEntity, TStatus>(this IQueryable<TEntity> query, IBaseSearchModel search) where TEntity : class, IBase
		{
			return query.FilterByRelated("Status", search);
		}

		#region Private Methods

		/// <summary>
		/// Keeps the rows whose related Type or Status matches the search model's ID, key, name and display name
		/// (its TypeID, TypeKey, TypeName, TypeDisplayName or Status... members) and none of its exclusions.
		/// </summary>
		private static IQueryable<TEntity> FilterByRelated<TEntity>(this IQueryable<TEntity> query, string relation, IBaseSearchModel search)
		{
			if (search == null) return query;
			var id = Read<int?>(search, relation + "ID");
			var key = Read<string>(search, relation + "Key");
			var name = Read<string>(search, relation + "Name");
			var displayName = Read<string>(search, relation + "DisplayName");
			var excludedIDs = (Read<int?[]>(search, "Excluded" + relation + "IDs") ?? new int?[0]).Concat(new[] { Read<int?>(search, "Excluded" + relation + "ID") }).Where(x => x.HasValue).ToList();
			query = query
				.WhereIn(relation + "ID", id.HasValue ? new[] { id } : null, true)
				.WhereIn(relation + ".CustomKey", Blank(key) ? null : new[] { key }, true)
				.WhereIn(relation + ".Name", Blank(name) ? null : new[] { name }, true)
				.WhereIn(relation + ".DisplayName", Blank(displayName) ? null : new[] { displayName }, true);
			return query
				.WhereIn(relation + "ID", excludedIDs, false)
				.WhereIn(relation + ".CustomKey", NonBlank(search, "Excluded" + relation + "Key"), false)
				.WhereIn(relation + ".Name", NonBlank(search, "Excluded" + relation + "Name"), false)
				.WhereIn(relation + ".DisplayName", NonBlank(search, "Excluded" + relation + "DisplayName"), false);
		}

		private static T Read<T>(object search, string property) => search.GetType().GetProperty(property)?.GetValue(search) is T value ? value : default(T);

		private static List<string> NonBlank(object search, string property) => (Read<string[]>(search, property + "s") ?? new string[0]).Concat(new[] { Read<string>(search, property) }).Where(x => !Blank(x)).ToList();

		private static bool Blank(string value) => string.IsNullOrWhiteSpace(value);

		/// <summary>Keeps the rows whose member at the dotted path is (or, with include false, is not) one of the values.</summary>
		private static IQueryable<TEntity> WhereIn<TEntity, TValue>(this IQueryable<TEntity> query, string path, IList<TValue> values, bool include)
		{
			if (values == null || values.Count == 0) return query;
			var x = Expression.Parameter(typeof(TEntity), "x");
			var member = path.Split('.').Aggregate((Expression)x, Expression.PropertyOrField);
			var holder = new ValueHolder<List<TValue>> { Value = values.ToList() };
			var list = Expression.Field(Expression.Constant(holder), "Value");
			Expression body = Expression.Call(list, typeof(List<TValue>).GetMethod("Contains"), member.Type == typeof(TValue) ? member : Expression.Convert(member, typeof(TValue)));
			if (!include) body = Expression.Not(body);
			return query.Where(Expression.Lambda<Func<TEntity, bool>>(body, x));
		}

		private static Expression<Func<TEntity, TKey>> Member<TEntity, TKey>(string name)
		{
			var x = Expression.Parameter(typeof(TEntity), "x");
			return Expression.Lambda<Func<TEntity, TKey>>(Expression.Property(x, name), x);
		}

		/// <summary>Holds a value an expression reads, so the query sends it as a parameter.</summary>
		private class ValueHolder<T>
		{
			public T Value;
		}

		#endregion
	}
}
