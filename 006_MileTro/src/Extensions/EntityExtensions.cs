using System.Collections.Generic;
using System.Data.Entity;
using System.Diagnostics.Contracts;

namespace MileTro.Extensions
{
	/// <summary>
	/// IDbSet extensions
	/// </summary>
	public static class EntityExtensions
	{
		/// <summary>
		/// Adds a range of entities to an entity set
		/// </summary>
		/// <typeparam name="TEntity">Type to add a range to</typeparam>
		/// <param name="this">The entity set</param>
		/// <param name="entities">The entities to add</param>
		/// <returns>The added entities, or the set itself when it is not a DbSet</returns>
		public static IEnumerable<TEntity> AddRange<TEntity>(this IDbSet<TEntity> @this, IEnumerable<TEntity> entities) where TEntity : class
		{
			var hack = @this as DbSet<TEntity>;
			return hack != null ? hack.AddRange(entities) : @this;
		}
	}
}
