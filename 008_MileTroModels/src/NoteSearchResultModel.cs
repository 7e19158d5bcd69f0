namespace MileTro.Models
{
    using System;
    using Interfaces.Models;

    /// <summary>
    /// Note Search Result Model based on BaseModel
    /// </summary>
    public class NoteSearchResultModel : BaseModel, INoteSearchResultModel
    {
        /// <summary>
        /// ID
        /// </summary>
        public int GenericNoteID { get; set; }
        /// <summary>
        /// Note
        /// </summary>
        public string Note { get; set; }
        /// <summary>
        /// Insert Date
        /// </summary>
        public DateTime RecordInsertedDate { get; set; }
        /// <summary>
        /// Inserted User ID
        /// </summary>
        public int? RecordInsertedUserID { get; set; }
        /// <summary>
        /// Inserted User Name
        /// </summary>
        public string RecordInsertedUserName { get; set; }
    }
}
