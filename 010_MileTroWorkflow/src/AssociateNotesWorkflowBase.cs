/*
 * Supplies the note-specific pieces of the generic associate-objects workflow. These are where a
 * master model keeps its note models and where a master entity keeps its Note collection. They
 * also cover how a note model is validated, matched to an existing note and deactivated. Note
 * types are read from EntityContext.NoteTypes, which AssociateNotesWorkflow queries when it
 * resolves a type ID.
 */
#region

using System;
using System.Collections.Generic;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using MileTro.Interfaces.Workflow;
using MileTro.DataModel;

#endregion

namespace MileTro.Workflow
{
    public abstract class
        AssociateNotesWorkflowBase<TIMasterModel, TMasterEntity>
        : AssociateObjectsWorkflowWithTypeBase<TIMasterModel, TMasterEntity, INoteModel, INote, Note>,
            IAssociateNotesWorkflow<TIMasterModel, TMasterEntity>
        where TIMasterModel : IHaveNotesBaseModel
        where TMasterEntity : IBase, IHaveNotesBase
    {
        #region Constructors
        protected AssociateNotesWorkflowBase(IMileTroEntities context, IMileTroEntities altContext)
            : base(context, altContext)
        {
        }

        #endregion

        protected override List<INoteModel> GetModelObjectsList(TIMasterModel model)
        {
            return model.Notes;
        }

        protected override bool ValidateObjectModelIsGoodForDatabase(INoteModel model)
        {
            // A note whose text is empty or whitespace only fails validation, so only notes with
            // visible text go on toward the database.
            return !string.IsNullOrWhiteSpace(model.Note1);
        }

        public override object GetEntityCollectionForTypes()
        {
            return EntityContext.NoteTypes;
        }

        protected override void AddObjectToObjectsList(TMasterEntity entity, INote newObject)
        {
            // A null object is ignored rather than added to the collection.
            if (newObject == null) return;
            GetObjectsCollection(entity)
                .Add(newObject as Note); // Must store concrete, not interface, for some reason will not keep at interface level when committing to database.
        }

        protected override void InitializeObjectListIfNull(TMasterEntity entity)
        {
            if (GetObjectsCollection(entity) == null)
            {
                // Creates an empty set so that later adds have a collection to go into; an
                // existing collection is left as it is.
                entity.Notes = new HashSet<Note>();
            }
        }

        protected override bool MatchObjectModelWithObjectEntity(INoteModel model, INote entity)
        {
            // Matching ignores leading and trailing whitespace, so " Call back " matches "Call
            // back"; otherwise the comparison is exact and case-sensitive.
            return entity.Note1.Trim() == model.Note1.Trim();
        }

        protected override ICollection<Note> GetObjectsCollection(TMasterEntity entity)
        {
            return entity.Notes;
        }

        protected override void DeactivateObject(INote entity, DateTime timestamp)
        {
            // Deactivation keeps the note in the collection: it only sets Active to false and
            // stamps UpdatedDate with the given timestamp.
            entity.UpdatedDate = timestamp;
            entity.Active = false;
        }
    }
}
