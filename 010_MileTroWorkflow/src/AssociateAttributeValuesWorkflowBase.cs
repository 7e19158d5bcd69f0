/*
 * Fills in the attribute-value hooks of AssociateObjectsWorkflowWithTypeBase, for records whose
 * Attributes collection holds attribute-value links. Submitted attributes are read from the model
 * and filtered to those with a non-blank value. They are compared with existing links by value,
 * sort order and value ID, and appended through GetObjectsCollection. Attribute definitions are
 * looked up in EntityContext, which is the set that
 * AssociateAccountAttributeValues.GetOrAddObjectTypeID searches and adds to.
 */
namespace MileTro.Workflow {
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using Interfaces.DataModel;
	using Interfaces.Models;
	using Interfaces.Workflow;
	using JetBrains.Annotations;

	/// <summary>An associate attribute values workflow base.</summary>
	/// <typeparam name="TIMasterModel"> Type of the master model.</typeparam>
	/// <typeparam name="TIMasterEntity">Type of the master entity.</typeparam>
	/// <typeparam name="TMasterEntity"> Type of the master entity.</typeparam>
	/// <typeparam name="TISlaveEntity"> Type of the unnamed.</typeparam>
	/// <typeparam name="TSlaveEntity">  Type of the unnamed.</typeparam>
	public abstract class AssociateAttributeValuesWorkflowBase<TIMasterModel, TIMasterEntity, TMasterEntity, TISlaveEntity, TSlaveEntity> : AssociateObjectsWorkflowWithTypeBase<TIMasterModel, TIMasterEntity, IAttributeModel, TISlaveEntity, TSlaveEntity>, IAssociateAttributeValuesWorkflowBase<TIMasterModel, TIMasterEntity, TMasterEntity, TISlaveEntity, TSlaveEntity>
		where TIMasterModel : IHaveAttributesBaseModel
		where TIMasterEntity : IBase, IHaveAttributeValuesBase<TSlaveEntity>
		where TMasterEntity : class, TIMasterEntity, new()
		where TISlaveEntity : IObjectAttributeValueBase<TMasterEntity>
		where TSlaveEntity : class, TISlaveEntity, new() {
		
		/// <summary>Initializes a new instance of the MileTro.Workflow.AssociateAttributeValuesWorkflowBase&lt; TIMasterModel,TIMasterEntity,TMasterEntity,TISlaveEntity,TSlaveEntity &gt; class.</summary>
		/// <param name="context">    The context.</param>
		/// <param name="altContext"> Context for the alt.</param>
		protected AssociateAttributeValuesWorkflowBase([NotNull] IMileTroEntities context, [NotNull] IMileTroEntities altContext)
			: base(context, altContext) {}

		/// <summary>Gets the model objects list.</summary>
		/// <param name="model">The model.</param>
		/// <returns>The model objects list.</returns>
		protected override List<IAttributeModel> GetModelObjectsList(TIMasterModel model) {
			// The model's own list is returned, not a copy.
			return model.Attributes;
		}

		/// <summary>Validates the object model is good for database.</summary>
		/// <param name="model">The model.</param>
		/// <returns>True if object model is good for database, false if not.</returns>
		protected override bool ValidateObjectModelIsGoodForDatabase(IAttributeModel model) {
			// This is the same rule as the attributes workflow: "Blue" qualifies, while null or
			// whitespace does not.
			return !string.IsNullOrWhiteSpace(model.Value);
		}

		/// <summary>Gets the entity collection for types.</summary>
		/// <returns>The entity collection for types.</returns>
		public override object GetEntityCollectionForTypes() {
			// Unlike the attributes workflow, this reads from EntityContext rather than
			// AlternateContext.
			return EntityContext.GeneralAttributes;
		}

		/// <summary>Adds an object to objects list to 'newObject'.</summary>
		/// <param name="entity">   The entity.</param>
		/// <param name="newObject">The new object.</param>
		protected override void AddObjectToObjectsList(TIMasterEntity entity, TISlaveEntity newObject) {
			// A null object is ignored, so callers may pass a failed creation straight through.
			if (newObject == null) {
				return;
			}
			// Adding goes through GetObjectsCollection, so an override of that method also changes
			// where new links land.
			GetObjectsCollection(entity).Add((TSlaveEntity)newObject);
		}

		/// <summary>Initializes the object list if null.</summary>
		/// <param name="entity">The entity.</param>
		protected override void InitializeObjectListIfNull(TIMasterEntity entity) {
			// Only a null collection is replaced. An existing collection, even an empty one, is
			// kept together with its tracked items.
			if (GetObjectsCollection(entity) == null) {
				entity.Attributes = new HashSet<TSlaveEntity>();
			}
		}

		/// <summary>Match object model with object entity.</summary>
		/// <param name="model"> The generic type to process.</param>
		/// <param name="entity">The entity.</param>
		/// <returns>True if it succeeds, false if it fails.</returns>
		protected override bool MatchObjectModelWithObjectEntity(IAttributeModel model, TISlaveEntity entity) {
			// All three must agree. Values are compared after trimming and are case-sensitive:
			// "Red " against " Red" with equal sort order and value ID 5 on both sides matches,
			// but "red" against "Red" does not. Both model.Value and entity.AttributeValue must be
			// non-null here, or Trim throws.
			return entity.AttributeValue.Value.Trim() == model.Value.Trim()
			       && entity.SortOrder == model.SortOrder
			       && entity.AttributeValueID == model.ValueID;
		}

		/// <summary>Links a new row to the model's attribute value: the one with its value ID, else the value of the
		/// attribute (by ID, else by name and key through GetOrAddObjectTypeID), added when missing.</summary>
		/// <param name="model">    The model.</param>
		/// <param name="timestamp">The timestamp.</param>
		/// <returns>The new link.</returns>
		protected override TISlaveEntity ModelToNewObject(IAttributeModel model, DateTime timestamp) {
			var result = new TSlaveEntity { CustomKey = model.CustomKey, Active = true, CreatedDate = timestamp, SortOrder = model.SortOrder };
			if (model.ValueID > 0 && EntityContext.AttributeValues.Any(v => v.ID == model.ValueID && v.Value == model.Value.Trim())) { // a changed value gets its own row
				result.AttributeValueID = model.ValueID.Value;
				return result;
			}

			var attributeID = model.AttributeID > 0 ? model.AttributeID : GetOrAddObjectTypeID(model.Name, model.CustomKey, timestamp);
			var value = model.Value.Trim();
			result.AttributeValue = EntityContext.AttributeValues.FirstOrDefault(v => v.AttributeID == attributeID && v.Value == value)
				?? new DataModel.AttributeValue { AttributeID = attributeID, Value = value, Active = true, CreatedDate = timestamp };
			return result;
		}

		/// <summary>Gets the objects collection.</summary>
		/// <param name="entity">The entity.</param>
		/// <returns>The objects collection.</returns>
		protected override ICollection<TSlaveEntity> GetObjectsCollection(TIMasterEntity entity) {
			// The entity's live Attributes collection is returned, which may be null until
			// InitializeObjectListIfNull has run.
			return entity.Attributes;
		}
	}
}
