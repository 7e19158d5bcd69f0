using System;
using System.Data.Entity;
using System.Diagnostics.Contracts;
using System.Linq;
using MileTro.DataModel;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using MileTro.Interfaces.Workflow;
using MileTro.Searching;

namespace MileTro.Workflow
{
	/// <summary>
	/// This class handles updating <see cref="SalesInvoiceAttribute">SalesInvoiceAttributes</see> for a <see cref="SalesInvoice"/> from a <see cref="ISalesInvoiceModel"/>.
	/// </summary>
	public class AssociateSalesInvoiceAttributes :
		AssociateAttributesWorkflowBase
			<
				ISalesInvoiceModel,
				ISalesInvoice,
				SalesInvoice,
				ISalesInvoiceAttribute,
				SalesInvoiceAttribute
			>,
		IAssociateSalesInvoiceAttributes
	{
		public AssociateSalesInvoiceAttributes(IMileTroEntities context, IMileTroEntities altContext) : base(context, altContext) { }

		/// <summary>
		/// Finds or Creates the AttributeTypeID for the SalesInvoice.
		/// </summary>
		/// <param name="name">The name.</param>
		/// <param name="key">The key.</param>
		/// <param name="timestamp">The timestamp.</param>
		/// <returns>
		/// The ID for the Attribute Type
		/// </returns>
		/// <exception cref="System.ArgumentNullException">Name or Key is required</exception>
		public override int GetOrAddObjectTypeID(string name, string key, DateTime timestamp)
		{
			// Argument Validation - Throw an exception for required fields
			Contract.Requires<ArgumentNullException>(!string.IsNullOrWhiteSpace(name) || !string.IsNullOrWhiteSpace(key), "Name or Key is required");
			Contract.Ensures(Contract.Result<int>() > 0, "Return Value will be greater than 0");
			for (var i = 0; i < 3; i++)
			{
				// Try to get it fresh on each loop
				var cct = ((IDbSet<GeneralAttribute>)GetEntityCollectionForTypes()).FilterByCustomKey(key).FilterByName(name).FirstOrDefault();
				if (cct != null) { return cct.ID; }

				// Not found so add it...
				AlternateContext.GeneralAttributes.Add(new GeneralAttribute
				{
					Active = true,
					TypeID = (int)GeneralAttributeTypes.SalesInvoice,
					CreatedDate = timestamp,
					Name = name,
					CustomKey = key
				});

				// Save the changes to keep a new context from being needed.
				AlternateContext.SaveChanges();
			}

			// If that didn't work 3 times it isn't gonna work.
			var result = 1;

			return result;
		}

		/// <summary>
		/// Converts the Model to the new object.
		/// </summary>
		/// <param name="model">The model.</param>
		/// <param name="timestamp">The timestamp.</param>
		/// <returns></returns>
		protected override ISalesInvoiceAttribute ModelToNewObject(IAttributeModel model, DateTime timestamp)
		{
			// Argument Validation - Throw an exception for required fields
			Contract.Requires<ArgumentNullException>(model != null, "Model is Required");
			Contract.Requires<InvalidOperationException>(model.AttributeID > 0 || !string.IsNullOrWhiteSpace(model.Name) || !string.IsNullOrWhiteSpace(model.CustomKey), "Must pass either the general object ID or Name to match against");
			Contract.Ensures(Contract.Result<ISalesInvoiceAttribute>() != null, "Return Value will not be null");

			var typeID = model.AttributeID > 0 ? model.AttributeID : GetOrAddObjectTypeID(model.Name, model.CustomKey, timestamp);

			var result = new SalesInvoiceAttribute
			{
				CustomKey = model.CustomKey,
				Active = true,
				CreatedDate = timestamp,

				AttributeID = typeID,
				Value = model.Value
			};

			return result;
		}
	}
}
