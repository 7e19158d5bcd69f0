/*
 * Models a patient case as a sales collection that carries notes and optional surgery start and
 * finish times.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MileTro.Interfaces.Models;
using ServiceStack;

namespace MileTro.Models
{
	public class PatientCaseModel : SalesCollectionBaseModel, IPatientCaseModel
	{
		#region Custom Properties
		[ApiMember(Name = "Notes", IsRequired = false, DataType = "List<NoteModel>", ParameterType = "body", Description = "Notes for the object, optional")]
		public new List<NoteModel> Notes { get; set; }
		/// <summary>
		/// The getter builds a new list on each call, so adding to that list leaves Notes
		/// unchanged; the setter casts every item and throws InvalidCastException if one is not a
		/// NoteModel; null stays null in both directions.
		/// </summary>
		List<Interfaces.Models.INoteModel> IHaveNotesBaseModel.Notes { get { return Notes == null ? null : Notes.ToList<Interfaces.Models.INoteModel>(); } set { Notes = value != null ? value.Cast<NoteModel>().ToList() : null; } }
        public DateTime? SurgeryStart { get; set; }
        public DateTime? SurgeryFinish { get; set; }
        #endregion Custom Properties
    }
}
