/*
 * Finds or creates the general attribute record used as the object type for company product
 * attribute values. GetOrAddObjectTypeID filters the base class's type collection by custom key
 * and name and returns the first match's ID. If there is no match, it fills a container-built
 * IGeneralAttribute, adds it and saves, then loops back to read it again. It makes at most three
 * attempts before falling back to a fixed result.
 */
namespace MileTro.Workflow
{
	using System;
	using System.Data.Entity;
	using System.Diagnostics.Contracts;
	using System.Linq;
	using Interfaces.DataModel;
	using Interfaces.Models;
	using Interfaces.Workflow;
	using DataModel;
	using Searching;

	/// <summary>
	/// AssociateCompanyProductAttributeValues_Workflow
	/// </summary>
	public class AssociateCompanyProductAttributeValues : AssociateAttributeValuesWorkflowBase<ICompanyProductModel, ICompanyProduct, CompanyProduct, ICompanyProductAttribute, CompanyProductAttribute>, IAssociateCompanyProductAttributeValues
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="AssociateCompanyProductAttributeValues"/> class.
		/// </summary>
		/// <param name="context">The context.</param>
		/// <param name="altContext">The alt context.</param>
		public AssociateCompanyProductAttributeValues(IMileTroEntities context, IMileTroEntities altContext)
			: base(context, altContext) { }

		#endregion

		#region Methods

		/// <summary>
		/// GetOrAddObjectTypeID
		/// </summary>
		/// <param name="name">The name.</param>
		/// <param name="key">The key.</param>
		/// <param name="timestamp">The timestamp.</param>
		/// <returns>System.Int32.</returns>
		public override int GetOrAddObjectTypeID(string name, string key, DateTime timestamp)
		{
			// At least one of name and key has to contain non-whitespace text.
			Contract.Requires<ArgumentNullException>(!string.IsNullOrWhiteSpace(name) || !string.IsNullOrWhiteSpace(key), "Name or Key is required");
			Contract.Ensures(Contract.Result<int>() > 0, "Return Value will be greater than 0");

			var retryCount = 0;

			// Cycle since there could be Concurrency issues
			while (retryCount < 3)
			{

				// Looking up again on every pass is what turns the insert below into a returned ID
				// on the next iteration.
				var match = ((IDbSet<GeneralAttribute>)GetEntityCollectionForTypes()).FilterByCustomKey(key, false).FilterByName(name, false).FirstOrDefault();

				if (match != null)
				{
					return match.ID;
				}

				var obj = RegistryLoader.ContainerInstance.GetInstance<IGeneralAttribute>();
				{
					obj.Active = true;
					// 17 is written as the TypeID of the newly created record.
					obj.TypeID = 17;
					obj.CreatedDate = timestamp;
					obj.CustomKey = key;
					obj.Name = name;
				}
				((IDbSet<GeneralAttribute>)GetEntityCollectionForTypes()).Add((GeneralAttribute)obj);
				// The save must happen before the retry query; an exception from it is not caught
				// here.
				EntityContext.SaveChanges();

				retryCount++;
			}

			// Only after three passes without a match; the value is a constant, not an ID read
			// from the database.
			return 1;
		}

		#endregion
	}
}
