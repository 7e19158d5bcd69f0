/*
 * Reads, searches and saves general attributes through a generic base workflow, using a separate
 * attribute type workflow to look up types. Get finds an attribute by type and name and can create
 * it. The two search methods page over category and product attribute links rather than over
 * attributes themselves. AssignAdditionalProperties, a base hook, copies the scalar fields and
 * then reconciles the attribute's option values. ResolveAttributeModel fills missing IDs and keys
 * on an incoming model from cached types, cached attributes and stored values.
 */
namespace MileTro.Workflow
{
	using System;
	using System.Collections.Generic;
	using System.Diagnostics.Contracts;
	using System.Linq;
	using Interfaces.DataModel;
	using Interfaces.Models;
	using Interfaces.Workflow;
	using DataModel;
	using LinqKit;
	using Mapper;
	using Models;
	using Searching;

	public class GeneralAttributeWorkflow :
		WorkflowForNameableBases<
			IAttributeModel,
			IAttributeSearchModel,
			IGeneralAttribute,
			GeneralAttribute>,
		IGeneralAttributeWorkflow
	{
		public GeneralAttributeWorkflow()
		{
			// With no arguments, the type workflow is taken from the container instead of being
			// passed in.
			AttributeTypeWorkflow = RegistryLoader.ContainerInstance.GetInstance<IAttributeTypeWorkflow>();
		}

		public GeneralAttributeWorkflow(IMileTroEntities context, IAttributeTypeWorkflow attributeTypeWorkflow)
			: base(context)
		{
			AttributeTypeWorkflow = attributeTypeWorkflow;
		}

		public GeneralAttributeWorkflow(IMileTroEntities context, IMileTroEntities altContext, IAttributeTypeWorkflow attributeTypeWorkflow)
			: base(context, altContext)
		{
			AttributeTypeWorkflow = attributeTypeWorkflow;
		}

		/// <summary>
		/// Used by Get to validate a type ID and by ResolveAttributeModel to look up types in its
		/// cache.
		/// </summary>
		private IAttributeTypeWorkflow AttributeTypeWorkflow { get; set; }


		/// <summary>
		/// This will get all GeneralAttributes that exist in the database... UNLIMITED!! use sparingly!
		/// </summary>
		public List<IAttributeModel> GetAll()
		{
			// Maps every row with no filter or paging, so the whole table is loaded into memory.
			return EntityContext.GeneralAttributes
				.Select(AttributeMapper.MapListing)
				.ToList();
		}

		/// <summary>
		/// This will return the attribute for the name requested, and if no attribute is found, it can create it.
		/// </summary>
		public IAttributeModel Get(int attributeTypeID, string name, bool autoCreate = false)
		{
			var attributeType = AttributeTypeWorkflow.Get(attributeTypeID);
			// An unknown type returns null at once, before any attribute query runs and before
			// autoCreate can apply.
			if (attributeType == null) return null;
			var found = EntityContext.GeneralAttributes.Where(a => a.TypeID == attributeType.ID && a.Name == name)
				.Select(BaseModelMapper.MapGeneralAttributeModelFromEntityFull)
				.FirstOrDefault();

			// The new attribute takes the type's ID, or 1 if that ID is null.
			if (found == null && autoCreate) found = Create(new AttributeModel { Name = name, TypeID = attributeType.ID ?? 1, TypeName = attributeType.Name });

			return found;
		}

		/// <summary>
		/// This only searches the CategoryAttributes keys linked to attribute!
		/// </summary>
		public List<IAttributeModel> SearchCategoryValues(IAttributeSearchModel search, out int totalPages, out int totalCount)
		{
			// Only active links are searched, and the name filter is an exact match, unlike the
			// Contains match in SearchProductValues.
			var query = EntityContext
				.CategoryAttributes
				.FilterByActive();

			if (!string.IsNullOrWhiteSpace(search.Name)) query = query.Where(a => a.AttributeValue.Attribute.Name == search.Name);
			if (search.CategoryParentID.HasValue) query = query.Where(a => a.Master.ParentID == search.CategoryParentID.Value);
			if (search.CategoryID.HasValue) query = query.Where(a => a.MasterID == search.CategoryID.Value);

			// Paging runs on link rows ordered by ID, before mapping and Distinct. A page can
			// therefore hold fewer models than the page size if Distinct drops any, and totalCount
			// counts links rather than distinct attributes.
			return query
				.OrderBy(BaseSearchExtensions.OrderByID<CategoryAttribute>())
				.FilterByPaging(search.Paging, out totalPages, out totalCount)
				.ToList()
				.Select(AttributeMapper.CategoryAttributeMap)
				.OrderBy(x => x.Name)
				.Distinct()
				.ToList();
		}

		/// <summary>
		/// This only searches the ProductAttributes keys linked to attribute!
		/// </summary>
		public List<IAttributeModel> SearchProductValues(IAttributeSearchModel search, out int totalPages, out int totalCount)
		{
			var query = EntityContext
				.ProductAttributes
				.FilterByActive();

			// The name filter here is a partial match.
			if (!string.IsNullOrWhiteSpace(search.Name)) query = query.Where(a => a.AttributeValue.Attribute.Name.Contains(search.Name));

			return query
				.OrderBy(BaseSearchExtensions.OrderByID<ProductAttribute>())
				.FilterByPaging(search.Paging, out totalPages, out totalCount)
				.ToList()
				.Select(BaseModelMapper.MapProductAttributeModelFromEntityList)
				.OrderBy(a => a.Name)
				.Distinct()
				.ToList();
		}

		protected override IQueryable<GeneralAttribute> FilterQueryByModelExtension(IQueryable<GeneralAttribute> query, IAttributeSearchModel search)
		{
			// The base filters apply first, then the type filters, and the ID ordering comes last.
			return base.FilterQueryByModelExtension(query, search)
				.FilterByHaveATypeSearchModel<GeneralAttribute, AttributeType>(search)
				.FilterAttributesByAttributeTypeName(search.TypeName, search.IncludeGeneralWithTypeName)
				.OrderBy(BaseSearchExtensions.OrderByID<GeneralAttribute>());
		}

		protected override void AssignAdditionalProperties(IGeneralAttribute entity, IAttributeModel model, DateTime timestamp)
		{
			base.AssignAdditionalProperties(entity, model, timestamp);
			entity.TypeID = model.TypeID;
			entity.IsFilter = model.IsFilter;
			entity.IsPredefined = model.IsPredefined;
			entity.IsMarkup = model.IsMarkup;
			// Option reconciliation runs after the flags and type are copied onto the entity.
			UpdateOptions(entity, model, timestamp);
		}

		/// <summary>
		/// Returns null when no value has ValueID. Otherwise it saves at once and returns a model
		/// that carries only the value's ID and text.
		/// </summary>
		private IAttributeModel UpdateAttributeValue(IAttributeModel model)
		{
			var toUpdate = EntityContext.AttributeValues.FilterByID(model.ValueID).FirstOrDefault();
			if (toUpdate == null) return null;

			toUpdate.Value = model.Value;
			SavePrimaryUnitOfWork(false);

			return new AttributeModel
			{
				ValueID = toUpdate.ID,
				Value = toUpdate.Value
			};
		}

		private void UpdateOptions(IGeneralAttribute entity, IAttributeModel model, DateTime timestamp)
		{
			// Only active values are loaded, so a value that is already inactive is never
			// reactivated here.
			var currentOptions = EntityContext.AttributeValues
				.FilterByActive()
				.Where(v => v.AttributeID == entity.ID)
				.ToList();

			// If no current options are provided, disable all that might exist beforehand
			if (model.Options == null || !model.Options.Any())
			{
				foreach (var option in currentOptions)
				{
					option.UpdatedDate = timestamp;
					option.Active = false;
				}
				return;
			}

			// Disable any options that aren't provided, and update ones that are
			foreach (var value in currentOptions)
			{
				// Values are matched by ID. Example: current values 5 and 6, options with IDs 5
				// and 0. Value 5 gets the new key and text, 6 is deactivated, and option 0 is
				// added below.
				var temp = model.Options.FirstOrDefault(o => o.ID == value.ID);
				if (temp != null) // Update
				{
					value.CustomKey = temp.CustomKey;
					value.Value = temp.Name;
				}
				else // Disable
				{
					value.UpdatedDate = timestamp;
					value.Active = false;
				}
			}

			// Add the new options
			foreach (var value in model.Options.Where(v => v.ID == null || v.ID <= 0).ToList())
			{
				// New values are attached through the entity's collection, created active and
				// stamped with the same timestamp.
				entity.AttributeValues.Add(new AttributeValue { CustomKey = value.CustomKey, Value = value.Name, CreatedDate = timestamp, Active = true });
			}
		}

		public IAttributeModel ResolveAttributeModel(IAttributeModel model)
		{
			// A null model fails this contract with ArgumentNullException.
			Contract.Requires<ArgumentNullException>(model != null, "attributeModel is required");

			// Reset Type if needed
			var type = AttributeTypeWorkflow.Cache.FirstOrDefault(at => at.ID == model.TypeID || at.Name == model.TypeName);
			if (type != null)
			{
				model.TypeID = type.ID ?? 1;
				model.TypeName = type.Name;
			}

			// Reset Attribute if needed
			var attribute = string.IsNullOrEmpty(model.CustomKey) ? null : Cache.FirstOrDefault(a => a.CustomKey == model.CustomKey);
			if (attribute != null)
			{
				model.ID = attribute.ID;
				model.AttributeID = attribute.ID ?? 1;
				model.CustomKey = attribute.CustomKey;
			}

			// Reset Attribute Key if needed
			if (!string.IsNullOrEmpty(model.AttributeKey))
			{
				// Matches on AttributeID or on the key, so an AttributeID just set from CustomKey
				// can decide this match.
				var attributeKey = Cache.FirstOrDefault(a => a.ID == model.AttributeID || a.CustomKey == model.AttributeKey);
				if (attributeKey != null)
				{
					model.AttributeID = attributeKey.ID ?? 1;
					model.AttributeKey = attributeKey.CustomKey;
				}
			}

			// Reset Attribute Value Key if needed
			if (!string.IsNullOrEmpty(model.ValueKey))
			{
				// Unlike the lookups above, this one queries stored values instead of a cache.
				var attributeValueKey = EntityContext.AttributeValues.FirstOrDefault(a => a.ID == model.ValueID || a.CustomKey == model.ValueKey);
				if (attributeValueKey != null)
				{
					model.ValueID = attributeValueKey.ID;
					model.ValueKey = attributeValueKey.CustomKey;
				}
			}

			// The same instance is changed in place and returned.
			return model;
		}

		/// <summary>
		/// Supplies the base workflow with the set it queries and saves.
		/// </summary>
		protected override System.Data.Entity.IDbSet<GeneralAttribute> GetDbSet()
		{
			return EntityContext.GeneralAttributes;
		}

		/// <summary>
		/// The full, lite and list mappers give the base the conversions it uses for each level of
		/// detail.
		/// </summary>
		public override Func<GeneralAttribute, IAttributeModel> MapFromConcreteFull
		{
			get { return BaseModelMapper.MapGeneralAttributeModelFromEntityFull; }
		}

		public override Func<GeneralAttribute, IAttributeModel> MapFromConcreteLite
		{
			get { return BaseModelMapper.MapGeneralAttributeModelFromEntityLite; }
		}

		public override Func<GeneralAttribute, IAttributeModel> MapFromConcreteList
		{
			get { return BaseModelMapper.MapGeneralAttributeModelFromEntityList; }
		}
	}
}
