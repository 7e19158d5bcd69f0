/*
 * Declares the database session contract that the store's entity code works through. Records are
 * reached with Set or Entry, tracked by ChangeTracker, checked with GetValidationErrors and
 * written by SaveChanges or SaveChangesAsync.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Threading;
using System.Threading.Tasks;
using MileTro.DataModel;

namespace MileTro.Interfaces.DataModel
{
	public interface IDbContext : IDisposable, System.Data.Entity.Infrastructure.IObjectContextAdapter
	{
		DbChangeTracker ChangeTracker { get; }
		DbContextConfiguration Configuration { get; }
		System.Data.Entity.Database Database { get; }
		DbEntityEntry Entry(object entity);
		DbEntityEntry<TEntity> Entry<TEntity>(TEntity entity) where TEntity : class;
		/// <summary>
		/// Object already supplies GetType, so declaring it here only makes it callable through the
		/// interface and adds no work for implementers.
		/// </summary>
		Type GetType();
		IEnumerable<System.Data.Entity.Validation.DbEntityValidationResult> GetValidationErrors();
		int SaveChanges();
		Task<int> SaveChangesAsync();
		Task<int> SaveChangesAsync(CancellationToken cancellationToken);
		DbSet Set(Type entityType);
		DbSet<TEntity> Set<TEntity>() where TEntity : class;
	}
}
