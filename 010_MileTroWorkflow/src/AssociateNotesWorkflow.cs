/*
 * Turns incoming note models into new note entities for a master record, resolving each note's
 * type ID first and creating a missing note type when needed. ModelToNewObject uses the model's
 * TypeID when it is positive and otherwise calls GetOrAddObjectTypeID with the type's name and
 * custom key. That method queries the note type set returned by GetEntityCollectionForTypes. On a
 * miss it inserts a new active type through AlternateContext, saves, and looks again. The new note
 * comes from the service container and takes its fields from the model, with the note text
 * trimmed.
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
    public class AssociateNotesWorkflow<TINoteMasterModel, TNoteMasterEntity>
        : AssociateNotesWorkflowBase<TINoteMasterModel, TNoteMasterEntity>
        where TINoteMasterModel : class, IHaveNotesBaseModel
        where TNoteMasterEntity : class, IHaveNotesBase
    {
        # region Constructor
        public AssociateNotesWorkflow(IMileTroEntities context, IMileTroEntities altContext)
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

            // Each pass looks the type up first and inserts only when the lookup misses, so the
            // next pass can find a type saved in this one; at most three lookups are made.
            for (var iterations = 0; iterations < 3; iterations++)
            {
                // The cast relies on GetEntityCollectionForTypes returning
                // EntityContext.NoteTypes, which is an IDbSet<NoteType>; the key filter runs
                // before the name filter.
                var singleormaybe = ((IDbSet<NoteType>) GetEntityCollectionForTypes())
                    .FilterByCustomKey(key, true)
                    .FilterByName(name, true)
                    .FirstOrDefault();

                if (singleormaybe != null) return singleormaybe.ID;

                // Need to insert a type... use AlternateContext in case main context already has items in errors list that will not go away so SaveChanges fails
                AlternateContext.NoteTypes.Add(new NoteType
                {
                    Active = true,
                    CreatedDate = timestamp,
                    CustomKey = key,
                    Name = name
                });
                AlternateContext.SaveChanges();
            }
            return 1;
        }

        #endregion

        protected override INote ModelToNewObject(INoteModel model, DateTime timestamp)
        {
            Contract.Requires<ArgumentNullException>(model != null, "Model is Required");
            Contract.Requires<InvalidOperationException>(
                model.TypeID > 0 || !string.IsNullOrWhiteSpace(model.Type?.Name) || !string.IsNullOrWhiteSpace(model.Type?.CustomKey),
                "Must pass either the general object ID or Name to match against");
            Contract.Ensures(Contract.Result<INote>() != null, "Return Value will not be null");

            // A positive TypeID skips the lookup entirely: TypeID 5 is used as-is, while TypeID 0
            // with a Type.Name set goes through GetOrAddObjectTypeID and may insert a new type.
            var typeID = model.TypeID > 0
                ? model.TypeID
                : this.GetOrAddObjectTypeID(model.Type?.Name, model.Type?.CustomKey, timestamp);

            // The instance comes from the container instead of a constructor, so its concrete type
            // is whatever is registered for INote; AddObjectToObjectsList later casts it to Note.
            var newObject = RegistryLoader.ContainerInstance.GetInstance<INote>();
                newObject.CustomKey = model.CustomKey;
                newObject.Active = true;
                newObject.CreatedDate = timestamp;
                newObject.TypeID = typeID;
                newObject.Note1 = model.Note1.Trim();
                newObject.CreatedByUserID = model.CreatedByUserID;
                newObject.AccountID = model.AccountID;

            return newObject;
        }
    }
}
