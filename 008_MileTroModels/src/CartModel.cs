/*
 * Cart built on the shared sales collection base, adding notes, a session GUID and a requested
 * ship date; an explicit interface property converts the note list for interface callers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MileTro.Interfaces.Models;
using ServiceStack;

namespace MileTro.Models
{
    public class CartModel : SalesCollectionBaseModel, ICartModel
    {
        [ApiMemberAttribute(Name = "Notes", ParameterType = "body", DataType = "List<NoteModel>", IsRequired = false, Description = "Notes for the object, optional")]
        public List<NoteModel> Notes { get; set; }

        List<INoteModel> IHaveNotesBaseModel.Notes
        {
            get
            {
                // Each read builds a new list, so adding through the interface leaves Notes
                // unchanged; null stays null.
                return Notes == null
                    ? null
                    : Notes.ToList<INoteModel>();
            }
            set
            {
                // The cast throws InvalidCastException if any element is not a NoteModel.
                Notes = value == null
                    ? null
                    : value.Cast<NoteModel>().ToList();
            }
        }
        public Guid? SessionID { get; set; }
        public DateTime? RequestedShipDate { get; set; }
    }
}
