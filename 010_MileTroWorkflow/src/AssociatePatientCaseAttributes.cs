/*
 * Builds the objects that link patient cases to general attributes. When the incoming attribute
 * model has no attribute ID, the general attribute is looked up by custom key and name. If it is
 * absent, it is added through the alternate context, saved, and looked up again, so every
 * association gets a usable attribute ID.
 */
using System;
using System.Data.Entity;
using System.Diagnostics.Contracts;
using System.Linq;
using MileTro.DataModel;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using MileTro.Interfaces.Workflow;
using MileTro.Mapper;
using MileTro.Searching;

namespace MileTro.Workflow
{
	public class AssociatePatientCaseAttributes : AssociateAttributesWorkflowBase<IPatientCaseModel, IPatientCase, PatientCase, IPatientCaseAttribute, PatientCaseAttribute>, IAssociatePatientCaseAttributes
	{
		public AssociatePatientCaseAttributes(IMileTroEntities context, IMileTroEntities altContext) : base(context, altContext)
		{
		}


		public override int GetOrAddObjectTypeID(string name, string key, DateTime timestamp)
		{
			// At least one of name or key must be non-blank.
			Contract.Requires<ArgumentNullException>(!string.IsNullOrWhiteSpace(name) || !string.IsNullOrWhiteSpace(key), "Name or Key is required");
			Contract.Ensures(Contract.Result<int>() > 0, "Return Value will be greater than 0");

			// Each pass queries first and inserts only on a miss, so the next pass can find the
			// row just saved and return its ID. This allows at most three inserts.
			var retryCount = 0;
			while (retryCount < 3)
			{
				// The cast assumes the base's type collection is a GeneralAttribute set. An
				// invalid cast exception is thrown otherwise.
				var generalAttribute = ((IDbSet<GeneralAttribute>)GetEntityCollectionForTypes())
					.FilterByCustomKey(key, true)
					.FilterByName(name, true)
					.FirstOrDefault();

				if (generalAttribute != null) return generalAttribute.ID;

				// A missing attribute is created active, with TypeID 2, the caller's timestamp,
				// and the given key and name.
				AlternateContext.GeneralAttributes.Add(new GeneralAttribute
				{
					Active = true,
					TypeID = 2,
					CreatedDate = timestamp,
					CustomKey = key,
					Name = name
				});

				// The row has to be saved before the next pass can read it back.
				AlternateContext.SaveChanges();

				retryCount++;
			}
			// If three passes never find a match, 1 is returned instead of a looked-up ID.
			return 1;
		}

		protected override IPatientCaseAttribute ModelToNewObject(IAttributeModel model, DateTime timestamp)
		{
			Contract.Requires<ArgumentNullException>(model != null, "Model is Required");
			Contract.Requires<InvalidOperationException>(model.AttributeID > 0 || !string.IsNullOrWhiteSpace(model.Name) || !string.IsNullOrWhiteSpace(model.CustomKey), "Must pass either the general object ID or Name to match against");
			Contract.Ensures(Contract.Result<IPatientCaseAttribute>() != null, "Return Value will not be null");

			// A positive AttributeID is used as is, with no lookup. For example, with AttributeID
			// 0, Name "Color" and a blank key, the ID comes from GetOrAddObjectTypeID("Color",
			// key, timestamp).
			var generalAttributeId = model.AttributeID > 0
				? model.AttributeID
				: GetOrAddObjectTypeID(model.Name, model.CustomKey, timestamp);

			// The container's registered implementation is preferred, with a plain
			// PatientCaseAttribute as the fallback.
			var associationObject = RegistryLoader.ContainerInstance.GetInstance<IPatientCaseAttribute>() ?? new PatientCaseAttribute();
			associationObject.CustomKey = model.CustomKey;
			associationObject.Active = true;
			associationObject.CreatedDate = timestamp;

			associationObject.AttributeID = generalAttributeId;
			associationObject.Value = model.Value;

			return associationObject;
		}
	}
}
