/*
 * Keeps an entity's JSON attribute store in step with a model's attribute dictionary.
 * AssociateObjects first makes sure the entity holds serialized JSON. It then either resets that
 * JSON to an empty serialized dictionary when the model carries no attributes, or makes the
 * entity's attributes match the model's entries. The private helpers are static and share no
 * state, and every change lands on the entity passed in, through its JsonAttributes string.
 */
namespace MileTro.Workflow
{
	using System;
	using System.Diagnostics.Contracts;
	using System.Linq;
	using Core;
	using Interfaces.DataModel;
	using Interfaces.Models;
	using Interfaces.Workflow;

	/// <summary>
	/// AssociateJsonAttributesWorkflow
	/// </summary>
	public class AssociateJsonAttributesWorkflow : IAssociateJsonAttributesWorkflow
	{

		#region Methods

		// Deactivate all the Active Objects
		private static void DeactivateAllActiveObjects(IHaveJsonAttributesBase entity)
		{
			Contract.Requires<ArgumentNullException>(entity != null, "Entity is Required");

			// Replaces any stored JSON with a freshly serialized empty dictionary, so every
			// existing attribute is dropped.
			entity.JsonAttributes = new Core.SerializableAttributesDictionary().SerializeAttributesDictionary();
		}

		// Determine if the Model contains an objects
		private static bool ModelHasObjects(IHaveJsonAttributesBaseModel model)
		{
			Contract.Requires<ArgumentNullException>(model != null, "Model is required");

			// A null dictionary and an empty one both count as having no attributes.
			var hasObjs = model.SerializableAttributes != null && model.SerializableAttributes.Any();
			return hasObjs;
		}

		// Initialize empty List if needed
		private static void InitializeObjectListIfNull(IHaveJsonAttributesBase entity)
		{
			// Existing JSON is kept unchanged; only a null or empty string gets an empty
			// serialized dictionary.
			if (!string.IsNullOrEmpty(entity.JsonAttributes))
			{
				return;
			}

			entity.JsonAttributes = new Core.SerializableAttributesDictionary().SerializeAttributesDictionary();
		}

		/// <summary>
		/// Associates the objects.
		/// </summary>
		/// <param name="entity">The entity.</param>
		/// <param name="model">The model.</param>
		public void AssociateObjects(IHaveJsonAttributesBase entity, IHaveJsonAttributesBaseModel model)
		{
			// need to initialize if empty
			InitializeObjectListIfNull(entity);

			if (!ModelHasObjects(model))
			{
				DeactivateAllActiveObjects(entity);
			}
			else
			{
				var entityAttrs = entity.SerializableAttributes;
				var modelAttrs = model.SerializableAttributes;

				// Keys are copied into a list first, so entries can be removed inside the loop
				// without changing the collection being enumerated.
				var keys = entityAttrs.Keys.ToArray().ToList();
				foreach (var key in keys)
				{
					// Drops entity keys the model lacks; for example, an entity holding a and b
					// with a model holding b and c keeps only b here.
					if (!modelAttrs.ContainsKey(key))
					{
						entityAttrs.Remove(key);
					}
				}

				foreach (var modelAttr in model.SerializableAttributes)
				{
					// Adds or overwrites each model entry, so the example ends with b and c
					// holding the model's values, and the result is then serialized back into
					// JsonAttributes.
					entityAttrs[modelAttr.Key] = modelAttr.Value;
				}

				// Update the entity JSON Attributes
				entity.JsonAttributes = entityAttrs.SerializeAttributesDictionary();
			}
		}

		#endregion
	}
}
