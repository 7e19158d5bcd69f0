/*
 * Turns attribute models into new sales quote attribute entities. ModelToNewObject uses a positive
 * AttributeID as given and otherwise resolves one through GetOrAddObjectTypeID from the model's
 * name and custom key. The lookup runs against the general attribute set from
 * GetEntityCollectionForTypes. When nothing matches, it adds an active GeneralAttribute with
 * TypeID 10 through AlternateContext, saves it, and repeats the lookup. The entity itself comes
 * from the container and takes the key, value and resolved ID.
 */
#region

using System;
using System.Data.Entity;
using System.Diagnostics.Contracts;
using System.Linq;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using MileTro.Interfaces.Workflow;
using MileTro.DataModel;
using MileTro.Workflow;
using static MileTro.Searching.BaseSearchExtensions;
using static MileTro.Interfaces.DataModel.NameableBaseSearchExtensions;

#endregion

namespace MileTro.Workflow
{
    public class AssociateSalesQuoteAttributes
        : AssociateAttributesWorkflowBase<ISalesQuoteModel, ISalesQuote, SalesQuote, ISalesQuoteAttribute,
            SalesQuoteAttribute>, IAssociateSalesQuoteAttributes
    {
        # region Constructor
        public AssociateSalesQuoteAttributes(IMileTroEntities context, IMileTroEntities altContext)
            : base(context, altContext)
        {
        }

        #endregion

        #region Methods

        public override int GetOrAddObjectTypeID(string name, string key, DateTime timestamp)
        {
            Contract.Requires<ArgumentNullException>(
                !string.IsNullOrWhiteSpace(name) ||
                !string.IsNullOrWhiteSpace(key), "Name or Key is required");
            Contract.Ensures(Contract.Result<int>() > 0, "Return Value will be greater than 0");

            // Runs at most three passes; each one queries before inserting, so an attribute saved
            // by one pass can be returned by the following pass's query.
            for (var iterations = 0; iterations < 3; iterations++)
            {
                // The search filters on key and then name only, so it can match an existing
                // general attribute of any TypeID, not just those created here with TypeID 10.
                var singleormaybe = ((IDbSet<GeneralAttribute>) GetEntityCollectionForTypes())
                    .FilterByCustomKey(key, true)
                    .FilterByName(name, true)
                    .FirstOrDefault();

                if (singleormaybe != null) return singleormaybe.ID;

                // Need to insert a type - use AlternateContext in case main context already has items in errors list that will not go away so SaveChanges fails
                AlternateContext.GeneralAttributes.Add(new GeneralAttribute
                {
                    Active = true,
                    TypeID = 10,
                    CreatedDate = timestamp,
                    CustomKey = key,
                    Name = name
                });
                AlternateContext.SaveChanges();
            }
            return 1;
        }

        #endregion

        protected override ISalesQuoteAttribute ModelToNewObject(IAttributeModel model, DateTime timestamp)
        {
            Contract.Requires<ArgumentNullException>(model != null, "Model is Required");
            Contract.Requires<InvalidOperationException>(
                model.AttributeID > 0 || !string.IsNullOrWhiteSpace(model.Name) || !string.IsNullOrWhiteSpace(model.CustomKey),
                "Must pass either the general object ID or Name to match against");
            Contract.Ensures(Contract.Result<ISalesQuoteAttribute>() != null, "Return Value will not be null");

            // A positive AttributeID wins even when Name or CustomKey is also set; only an ID of
            // zero or less leads to the lookup-or-insert path.
            var attributeID = model.AttributeID > 0
                ? model.AttributeID
                : this.GetOrAddObjectTypeID(model.Name, model.CustomKey, timestamp);

            // The container decides the concrete class behind ISalesQuoteAttribute.
            var newObject = RegistryLoader.ContainerInstance.GetInstance<ISalesQuoteAttribute>();
                newObject.CustomKey = model.CustomKey;
                newObject.Active = true;
                newObject.CreatedDate = timestamp;
                newObject.AttributeID = attributeID;
                // The model's Value is stored as given, with no trimming or validation here.
                newObject.Value = model.Value;

            return newObject;
        }
    }
}
