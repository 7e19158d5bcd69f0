/*
 * Looks up, and adds when missing, the general attribute row that acts as the type record for
 * product association attribute values. Only GetOrAddObjectTypeID is overridden, and the base
 * workflow supplies the entity collection and EntityContext it uses.
 */
#region
using System;
using System.Data.Entity;
using System.Diagnostics.Contracts;
using System.Linq;
using MileTro.DataModel;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using MileTro.Interfaces.Workflow;
using MileTro.Searching;
using IAttributeModel = MileTro.Interfaces.Models.IAttributeModel;
#endregion

namespace MileTro.Workflow
{
	/// <summary>
	/// AssociateProductAssociationAttributeValues class.
	/// </summary>
	public class AssociateProductAssociationAttributeValues : AssociateAttributeValuesWorkflowBase<IProductAssociationModel, IProductAssociation, ProductAssociation, IProductAssociationAttribute, ProductAssociationAttribute>, IAssociateProductAssociationAttributeValues //-V3072
	{
		public AssociateProductAssociationAttributeValues(IMileTroEntities context, IMileTroEntities altContext)
			: base(context, altContext)
		{
		}

		/// <summary>
		/// Function to get the generic object's type id via initial GetBySystemKey and insert if needed
		/// </summary>
		/// <param name="name">Name</param>
		/// <param name="key">key</param>
		/// <param name="timestamp">timestamp</param>
		/// <returns>int</returns>
		public override int GetOrAddObjectTypeID(string name, string key, DateTime timestamp)
		{
			// If both name and key are null or whitespace, this fails with ArgumentNullException;
			// a non-blank value in either one is enough.
			Contract.Requires<ArgumentNullException>(!String.IsNullOrWhiteSpace(name) || !String.IsNullOrWhiteSpace(key), "Name or Key is required");
			Contract.Ensures(Contract.Result<int>() > 0, "Return Value will be greater than 0");
			var attempts = 0;
			// On a miss the loop adds and saves a row, and the next pass queries again and
			// normally returns the new ID, so the loop falls through only after three misses in a
			// row.
			while (attempts < 3)
			{
				var val = (from p in ((IDbSet<GeneralAttribute>)GetEntityCollectionForTypes()).FilterByCustomKey(key, true).FilterByName(name, true)
				           select p).FirstOrDefault();
				if (val != null) return val.ID;
				var attribute = RegistryLoader.ContainerInstance.GetInstance<IGeneralAttribute>();
				attribute.Active = true;
				// 15 is the type value written for rows created here; the sibling classes use
				// other values.
				attribute.TypeID = 15; //<-- WARNING this needs changed for each type
				attribute.CreatedDate = timestamp;
				attribute.CustomKey = key;
				attribute.Name = name;
				((IDbSet<GeneralAttribute>)GetEntityCollectionForTypes()).Add((GeneralAttribute)attribute);
				EntityContext.SaveChanges();
				attempts++;
			}
			// This is reached only after three passes find no match, and 1 still meets the
			// positive-result contract.
			return 1;
		}
	}
}
