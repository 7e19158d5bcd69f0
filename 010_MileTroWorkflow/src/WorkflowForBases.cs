/*
 * The common base of the table workflows. A derived class names its set (GetDbSet) and its three
 * maps; this class gives it get, search with paging, create, update, deactivate, reactivate and
 * delete by ID or custom key, and a cache of all rows. Create and Update copy the model through
 * AssignAdditionalProperties, which derived classes extend; every write empties the cache, so the
 * next read of Cache sees the change.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.IO;
using System.Linq;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using MileTro.Interfaces.Workflow;
using MileTro.Searching;

namespace MileTro.Workflow
{
	/// <summary>
	/// TIModel is the model handed to callers and TEntity is the concrete row kept in the set from
	/// GetDbSet. The cache fields belong to each instance, so two instances of one workflow keep
	/// separate caches.
	/// </summary>
	public abstract class WorkflowForBases<TIModel, TISearchModel, TIEntity, TEntity> : WorkflowBase, IWorkflowForBases<TIModel, TISearchModel, TIEntity, TEntity>
		where TIModel : class, IBaseModel
		where TISearchModel : IBaseSearchModel
		where TIEntity : IBase
		where TEntity : class, TIEntity, new()
	{
		private List<TIModel> cache;
		private DateTime? cacheTime;

		#region Constructors

		protected WorkflowForBases() { }
		protected WorkflowForBases(IMileTroEntities context) : base(context) { }
		protected WorkflowForBases(IMileTroEntities context, IMileTroEntities altContext) : base(context, altContext) { }

		#endregion

		#region Abstract Members

		protected abstract IDbSet<TEntity> GetDbSet();
		public abstract Func<TEntity, TIModel> MapFromConcreteFull { get; }
		public abstract Func<TEntity, TIModel> MapFromConcreteLite { get; }
		public abstract Func<TEntity, TIModel> MapFromConcreteList { get; }

		#endregion

		#region Get

		protected TEntity GetEntity(int id) => GetDbSet().FilterByID(id).FirstOrDefault();

		protected virtual TEntity GetEntity(string key) => string.IsNullOrWhiteSpace(key) ? null : GetDbSet().FilterByCustomKey(key, true).FirstOrDefault();

		private TIModel Map(TEntity entity) => entity == null ? null : MapFromConcreteFull(entity);

		public virtual TIModel Get(int id) => Map(GetEntity(id));

		public virtual TIModel Get(string key) => Map(GetEntity(key));

		public int? CheckExistsByKey(string key) => GetEntity(key)?.ID;

		public int? CheckExistsByID(int id) => GetDbSet().FilterByID(id).Select(x => (int?)x.ID).FirstOrDefault();

		public virtual TIModel Resolve(int? id, string key)
		{
			// A null or non-positive id makes the comparison false, so the lookup goes straight to
			// the custom key. A key that is null or blank yields null from GetEntity.
			var entity = (id > 0 ? GetEntity(id.Value) : null) ?? GetEntity(key);
			return Map(entity);
		}

		public TIModel ResolveWithAutoGenerate(int? byID, TIModel model) => ResolveWithAutoGenerate(byID, model, false);

		public virtual TIModel ResolveWithAutoGenerate(int? byID, TIModel model, bool doThrowIfNull)
		{
			var result = Resolve(byID, model?.CustomKey);
			// A model that resolves to nothing is created. Only when both result and model are
			// null does control reach the throw or the null return.
			if (result != null || model != null) { return result ?? Create(model); }
			if (doThrowIfNull)
			{
				throw new InvalidDataException("Unable to auto-generate object entity with the provided information");
			}

			return null;
		}

		#endregion

		#region Search

		protected virtual IQueryable<TEntity> FilterQueryByModelExtension(IQueryable<TEntity> query, TISearchModel search) => query
			.FilterByID(search.ID)
			.FilterByCustomKey(search.CustomKey)
			.FilterByModifiedSince(search.ModifiedSince);

		public virtual List<TIModel> Search(TISearchModel search, bool asListing, out int totalPages, out int totalCount)
		{
			if (search == null) { throw new ArgumentNullException(nameof(search)); }
			// Only active rows are searched. Rows are ordered by ID before paging so each page
			// holds a fixed range of rows. ToList runs the query before the Func maps are applied
			// in memory.
			return FilterQueryByModelExtension(GetDbSet().FilterByActive(), search)
				.OrderBy(x => x.ID)
				.FilterByPaging(search.Paging, out totalPages, out totalCount)
				.ToList()
				.Select(asListing ? MapFromConcreteList : MapFromConcreteLite)
				.ToList();
		}

		#endregion

		#region Create, Update

		protected virtual void AssignAdditionalProperties(TIEntity entity, TIModel model, DateTime timestamp)
		{
			// Derived overrides extend this base copy. Both Create and Update pass through it, so
			// CustomKey, Active and UpdatedDate are set on every write.
			entity.CustomKey = model.CustomKey;
			entity.Active = model.Active;
			entity.UpdatedDate = timestamp;
		}

		public virtual bool DuplicateCheck(TIModel model)
		{
			if (string.IsNullOrWhiteSpace(model?.CustomKey)) { return false; }
			var id = CheckExistsByKey(model.CustomKey);
			// Example: if the key belongs to row 7, a model with ID 7 gives false, and a model
			// with ID 9 or a null ID gives true.
			return id.HasValue && id != model.ID;
		}

		public virtual TIModel Create(TIModel model)
		{
			if (model == null) { throw new ArgumentNullException(nameof(model)); }
			if (DuplicateCheck(model)) { throw new InvalidDataException("An object with the custom key '" + model.CustomKey + "' already exists"); }
			// One timestamp is used for both CreatedDate and UpdatedDate, so a new row starts with
			// equal dates.
			var timestamp = DateExtensions.GenDateTime;
			var entity = GetDbSet().Create();
			entity.CreatedDate = timestamp;
			AssignAdditionalProperties(entity, model, timestamp);
			GetDbSet().Add(entity);
			SaveAndClearCache();
			// The entity is mapped after the save, so the model returned is built from the row as
			// it stands after saving.
			return Map(entity);
		}

		public virtual TIModel Update(TIModel model)
		{
			if (model == null) { throw new ArgumentNullException(nameof(model)); }
			// A positive ID is tried first and the custom key second, the same order that Resolve
			// uses.
			var entity = (model.ID > 0 ? GetEntity(model.ID.Value) : null) ?? GetEntity(model.CustomKey);
			if (entity == null) { throw new ArgumentException("No object matches the ID or custom key of the model"); }
			// DuplicateCheck alone would throw for a model found by key without an ID, because its
			// null ID differs from the owner's ID. The second test lets that case through and
			// throws only when the key belongs to a different row.
			if (DuplicateCheck(model) && CheckExistsByKey(model.CustomKey) != entity.ID) { throw new InvalidDataException("An object with the custom key '" + model.CustomKey + "' already exists"); }
			AssignAdditionalProperties(entity, model, DateExtensions.GenDateTime);
			SaveAndClearCache();
			return Map(entity);
		}

		#endregion

		#region Deactivate, Reactivate, Delete

		public bool Deactivate(int id) => SetActive(GetEntity(id), false);

		public bool Deactivate(string key) => SetActive(GetEntity(key), false);

		public bool Reactivate(int id) => SetActive(GetEntity(id), true);

		public bool Reactivate(string key) => SetActive(GetEntity(key), true);

		public bool Delete(int id) => Delete(GetEntity(id));

		public bool Delete(string key) => Delete(GetEntity(key));

		protected virtual bool Delete(TEntity entity)
		{
			if (entity == null) { return false; }
			GetDbSet().Remove(entity);
			return SaveAndClearCache();
		}

		private bool SetActive(TEntity entity, bool active)
		{
			if (entity == null) { return false; }
			// If the flag already matches, the method reports success without saving, so
			// UpdatedDate and the cache stay as they were.
			if (entity.Active == active) { return true; }
			entity.Active = active;
			entity.UpdatedDate = DateExtensions.GenDateTime;
			return SaveAndClearCache();
		}

		private bool SaveAndClearCache()
		{
			// The cache is cleared even when the save returns false. It is not cleared if the save
			// throws.
			var result = SavePrimaryUnitOfWork();
			ClearCache();
			return result;
		}

		#endregion

		#region Cache

		public List<TIModel> Cache
		{
			get
			{
				if (cache == null)
				{
					// Unlike Search, this load has no active filter. The cache therefore holds
					// every row, inactive ones too, mapped with the full map. It is loaded once
					// and kept until ClearCache runs.
					cache = GetDbSet().OrderBy(x => x.ID).ToList().Select(MapFromConcreteFull).ToList();
					cacheTime = DateExtensions.GenDateTime;
				}

				return cache;
			}
		}

		public DateTime? GetCacheTime => cacheTime;

		public void SetCacheTime(DateTime? newTime) => cacheTime = newTime;

		public void ClearCache()
		{
			// Resetting cacheTime with the list marks the cache as unloaded. The next Cache read
			// then reloads and stamps it again.
			cache = null;
			cacheTime = null;
		}

		#endregion
	}
}
