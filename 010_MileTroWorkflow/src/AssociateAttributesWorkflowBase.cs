/*
 * Fills in the attribute-specific hooks of AssociateObjectsWorkflowWithTypeBase for records whose
 * Attributes collection holds attribute entities directly. The hooks decide which list on the
 * incoming model is read and which submitted attributes are worth saving. They also name where
 * attribute definitions are looked up (AlternateContext) and how the record's collection is
 * created and appended to. InitializeObjectListIfNull must have run before AddObjectToObjectsList,
 * because adding to a null Attributes collection would throw.
 */
namespace MileTro.Workflow {
	using Interfaces.DataModel;
	using Interfaces.Models;
	using Interfaces.Workflow;
	using JetBrains.Annotations;
	using System.Collections.Generic;
	using Searching;

	/// <summary>An associate attributes workflow base.</summary>
	/// <typeparam name="TIMasterModel"> Type of the master model.</typeparam>
	/// <typeparam name="TIMasterEntity">Type of the master entity.</typeparam>
	/// <typeparam name="TMasterEntity"> Type of the master entity.</typeparam>
	/// <typeparam name="TISlaveEntity"> Type of the unnamed.</typeparam>
	/// <typeparam name="TSlaveEntity">  Type of the unnamed.</typeparam>
	public abstract class AssociateAttributesWorkflowBase<TIMasterModel, TIMasterEntity, TMasterEntity, TISlaveEntity, TSlaveEntity> : AssociateObjectsWorkflowWithTypeBase<TIMasterModel, TIMasterEntity, IAttributeModel, TISlaveEntity, TSlaveEntity>, IAssociateAttributesWorkflowBase<TIMasterModel, TIMasterEntity, TMasterEntity, TISlaveEntity, TSlaveEntity>
		where TIMasterModel : IHaveAttributesBaseModel
		where TIMasterEntity : IHaveAttributesBase<TSlaveEntity>
		where TMasterEntity : class, IBase, TIMasterEntity, new()
		where TISlaveEntity : IObjectAttributeBase<TMasterEntity>
		where TSlaveEntity : class, TISlaveEntity, new() {
		
		/// <summary>Initializes a new instance of the MileTro.Workflow.AssociateAttributesWorkflowBase&lt; TIMasterModel,TIMasterEntity,TMasterEntity,TISlaveEntity,TSlaveEntity &gt; class.</summary>
		/// <param name="context">    The context.</param>
		/// <param name="altContext"> Context for the alt.</param>
		protected AssociateAttributesWorkflowBase([NotNull] IMileTroEntities context, [NotNull] IMileTroEntities altContext)
			: base(context, altContext) {}

		/// <summary>Gets the model objects list.</summary>
		/// <param name="model">The model.</param>
		/// <returns>The model objects list.</returns>
		protected override List<IAttributeModel> GetModelObjectsList(TIMasterModel model) {
			// The model's own list is returned, not a copy, so changes made by callers show up on
			// the model.
			return model.Attributes;
		}

		/// <summary>Validates the object model is good for database.</summary>
		/// <param name="model">The model.</param>
		/// <returns>True if object model is good for database, false if not.</returns>
		protected override bool ValidateObjectModelIsGoodForDatabase(IAttributeModel model) {
			// Only attributes with a real value qualify: "Red" passes, while null, "" and "   "
			// are all rejected.
			return !string.IsNullOrWhiteSpace(model.Value);
		}

		/// <summary>Gets the entity collection for types.</summary>
		/// <returns>The entity collection for types.</returns>
		public override object GetEntityCollectionForTypes() {
			// The set is returned as object, so callers must cast it, as GetOrAddObjectTypeID does
			// with IDbSet<GeneralAttribute>.
			return AlternateContext.GeneralAttributes;
		}

		/// <summary>Adds an object to objects list to 'newObject'.</summary>
		/// <param name="entity">   The entity.</param>
		/// <param name="newObject">The new object.</param>
		protected override void AddObjectToObjectsList(TIMasterEntity entity, TISlaveEntity newObject) {
			// A null result from the base workflow is silently skipped instead of being added as a
			// null element.
			if (newObject == null) {
				return;
			}

			// The cast succeeds only when the object really is a TSlaveEntity; any other
			// TISlaveEntity implementation throws InvalidCastException.
			entity.Attributes.Add((TSlaveEntity)newObject);
		}

		/// <summary>Initializes the object list if null.</summary>
		/// <param name="entity">The entity.</param>
		protected override void InitializeObjectListIfNull(TIMasterEntity entity) {
			if (entity.Attributes == null) {
				// A HashSet ignores a second Add of an entity that is already present, so a record
				// never holds the same attribute object twice.
				entity.Attributes = new HashSet<TSlaveEntity>();
			}
		}
		/// <summary>Gets the objects collection.</summary>
		/// <param name="entity">The entity.</param>
		/// <returns>The objects collection.</returns>
		protected override ICollection<TSlaveEntity> GetObjectsCollection(TIMasterEntity entity) {
			// The live navigation collection is returned, so adding to it changes the tracked
			// entity.
			return entity.Attributes;
		}
	}
}
