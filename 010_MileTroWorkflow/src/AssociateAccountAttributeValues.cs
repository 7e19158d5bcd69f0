/*
 * Finds the ID of a general attribute definition that matches a name and custom key, creating and
 * saving the definition when none exists. Everything else the account attribute-value workflow
 * does comes from AssociateAttributeValuesWorkflowBase, whose GetEntityCollectionForTypes supplies
 * the set that is both queried and added to here.
 */
namespace MileTro.Workflow {
	using DataModel;
	using Interfaces.DataModel;
	using Interfaces.Models;
	using Interfaces.Workflow;
	using System;
	using System.Data.Entity;
	using System.Diagnostics.Contracts;
	using System.Linq;
	using Searching;
	using JetBrains.Annotations;

	/// <summary>A associate account attribute values.</summary>
	public class AssociateAccountAttributeValues : AssociateAttributeValuesWorkflowBase<IAccountModel, IAccount, Account, IAccountAttribute, AccountAttribute>, IAssociateAccountAttributeValues {

		/// <summary>Initializes a new instance of the MileTro.Workflow.AssociateAccountAttributeValues class.</summary>
		/// <param name="context">    The context.</param>
		/// <param name="altContext"> Context for the alt.</param>
		public AssociateAccountAttributeValues([NotNull] IMileTroEntities context, [NotNull] IMileTroEntities altContext)
			: base(context, altContext) {}

		/// <summary>Gets the or add object type identifier.</summary>
		/// <param name="name">     The name.</param>
		/// <param name="key">      The key.</param>
		/// <param name="timestamp">The timestamp.</param>
		/// <returns>The or add object type identifier.</returns>
		public override int GetOrAddObjectTypeID(String name, String key, DateTime timestamp) {
			// At least one of name or key must be non-blank; name "Color" with a null key passes,
			// while two blank strings are rejected.
			Contract.Requires<ArgumentNullException>(!String.IsNullOrWhiteSpace(name) || !String.IsNullOrWhiteSpace(key), "Name or Key is required");
			Contract.Ensures(Contract.Result<int>() > 0, "Return Value will be greater than 0");
			
			var i = 0;
			// Each of up to three passes searches first. On a miss it adds and saves a new
			// definition, so a later pass can find it and return its ID.
			while (i < 3) {
				var item = ((IDbSet<GeneralAttribute>)GetEntityCollectionForTypes())
					.FilterByCustomKey(key)
					.FilterByName(name)
					.FirstOrDefault();

				if (item != null) {
					return item.ID;
				}

				// The instance comes from the StructureMap container and is cast to
				// GeneralAttribute below, so the registered IGeneralAttribute must be that class
				// or the cast throws.
				var newItem = RegistryLoader.ContainerInstance.GetInstance<IGeneralAttribute>();

				newItem.Active = true;
				newItem.TypeID = 7;
				newItem.CreatedDate = timestamp;
				newItem.CustomKey = key;
				newItem.Name = name;

				((IDbSet<GeneralAttribute>)GetEntityCollectionForTypes())
					.Add((GeneralAttribute)newItem);

				EntityContext.SaveChanges();

				i++;
			}

			// This is reached only when all three passes miss, and returning 1 still meets the
			// ensured result above 0.
			return 1;
		}
	}
}
